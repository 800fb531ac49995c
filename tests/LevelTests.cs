/*
 * Builds levels through Level.Load, drives them with Touch, Frame or direct messages, and checks
 * fuel, health, saves, screens and scene objects. The scene is rebuilt by each Load, but
 * Time.timeScale and Input.mousePosition are static and carry over between tests.
 */
using UnityEngine;
using Xunit;
using static Level;

public class LevelTests {
	/// <summary>
	/// SendMessage also finds private methods, so SetTarget sent to the car records the transform
	/// passed.
	/// </summary>
	class Driver : MonoBehaviour { public Transform target; void SetTarget(Transform t) => target = t; }

	[Fact]
	public void Parking_below_speed_one_wins() {
		Load(1);
		// Speed 1 is not below the limit, so this touch must not complete the level, while 0.5
		// must.
		Touch("Parking", 1);
		Assert.False(spot.saves.level_comp);
		Touch("Parking", 0.5f);
		Assert.True(spot.manager.level_comp_screen.activeSelf);
		Assert.Null(GameObject.Find("controls"));
		Assert.Equal(0, Time.timeScale);
		// Level 15 brings up the game-complete screen instead.
		Load(15);
		Touch("Parking", 0);
		Assert.True(spot.manager.game_comp_screen.activeSelf);
	}

	[Fact]
	public void Gas_station_below_speed_one_and_zombie_refuel() {
		Load(1);
		spot.fuel = 10;
		Touch("Gas_station", 1);
		Assert.Equal(10, spot.fuel);
		Touch("Gas_station", 0);
		Assert.Equal(100, spot.fuel);
		spot.fuel = 10;
		// Unlike the station, the zombie refuels at speed 5, adds a star and can no longer be
		// found.
		Touch("zombie", 5);
		Assert.Equal(100, spot.fuel);
		Assert.Equal(1, spot.saves.stars);
		Assert.Null(GameObject.Find("zombie"));
	}

	[Fact]
	public void Only_an_enemy_hit_costs_health() {
		Load(1);
		spot.rigidbody.velocity = new(3, 0, 0);
		foreach (var tag in new[] { "Wall", "Enemy" })
			spot.gameObject.SendMessage("OnCollisionEnter", new Collision { transform = new GameObject(tag) { tag = tag }.transform });
		// Both hits come at speed 3, so only the Enemy tag accounts for the lost health.
		Assert.Equal(40, spot.health);
	}

	[Fact]
	public void Frame_fills_the_bars_until_the_level_fails() {
		Load(1);
		spot.fuel = 50;
		spot.health = 25;
		Frame();
		// Bars read 50/100 and 25/100 after the first Frame; these asserts show the failed second
		// Frame leaves them there.
		spot.saves.level_failed = true;
		spot.fuel = 0;
		Frame();
		Assert.Equal(0.5f, GameObject.Find("fuelbar").GetComponent<UISlider>().value);
		Assert.Equal(0.25f, GameObject.Find("healthbar").GetComponent<UISlider>().value);
	}

	[Fact]
	public void Start_runs_time_and_hides_a_pickup_missions_parking() {
		// Starting from 0 proves that Start itself sets the time scale back to 1.
		Time.timeScale = 0;
		Load(1, true);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("Parking"));
	}

	[Fact]
	public void Near_waypoint_steps_on_and_the_pointer_sends_it() {
		Load(1);
		var driver = spot.gameObject.AddComponent<Driver>();
		var target = GameObject.Find("target").GetComponent<PlaceTargetWithMouse>();
		// This maps to ground point (500, 0, 500), far from every collider, so no target is sent.
		Input.mousePosition = new(500, 500, 0);
		Frame();
		Assert.Null(driver.target);
		spot.transform.position = new(0, 0, 40);
		// The pointer now falls on the colliders at the origin, with the car 10 units short of w1.
		Input.mousePosition = default;
		Frame();
		Assert.Equal(2, target.current_wp_num);
		Assert.Same(target.w1.transform, driver.target);
	}

	[Fact]
	public void Brake_is_down_from_press_to_release() {
		Load(1);
		var button = GameObject.Find("controls").GetComponent<ButtonDownTextureChange>();
		CrossPlatformInput.pressed = "brake";
		Frame();
		// The press is cleared after the first Frame, so down must persist until the release.
		Frame();
		Assert.True(button.down);
		CrossPlatformInput.released = "brake";
		Frame();
		Assert.False(button.down);
	}
}
