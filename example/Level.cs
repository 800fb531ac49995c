// Plays Unity's part: lays out a level as the editor would and sends the engine's messages.
using System;
using UnityEngine;

public static class Level {
	/// <summary>
	/// Set by each Load; Touch and the tests reach the car through it, so it is valid only after
	/// Load.
	/// </summary>
	public static ParkingSpot spot;

	/// <summary>
	/// Clears the shared scene and builds each object the level's scripts look up by name, wiring
	/// the car's ParkingSpot to them. OnEnable and then Start go out only after everything exists,
	/// so lookups made at start find their targets.
	/// </summary>
	public static void Load(int number, bool pickup_mission = false) {
		GameObject.scene.Clear();
		new GameObject("fuelbar").AddComponent<UISlider>();
		new GameObject("healthbar").AddComponent<UISlider>();
		var controls = new GameObject("controls");
		controls.AddComponent<Button>().buttonName = "brake";
		controls.AddComponent<ButtonDownTextureChange>();
		var saves = new GameObject("saves").AddComponent<Save_score>();
		saves.current_lvl = number;
		var manager = new GameObject("manager").AddComponent<GameManager>();
		// The screens and the effect start inactive, so their activeSelf shows whether the game
		// turned them on.
		manager.level_comp_screen = Hidden("level complete");
		manager.game_comp_screen = Hidden("game complete");
		var car = new GameObject("car");
		car.AddComponent<Rigidbody>();
		spot = car.AddComponent<ParkingSpot>();
		spot.saves = saves;
		spot.manager = manager;
		spot.pickup_mission = pickup_mission;
		spot.parking = new GameObject("Parking").AddComponent<Collider>().gameObject;
		spot.effect = Hidden("effect");
		new GameObject("Gas_station").AddComponent<Collider>();
		new GameObject("zombie").AddComponent<Collider>();
		var target = new GameObject("target").AddComponent<PlaceTargetWithMouse>();
		target.setTargetOn = car;
		target.used_wp = 2;
		target.w1 = new GameObject("w1");
		// w1 sits 50 units along z; w2 keeps the origin.
		target.w1.transform.position = new(0, 0, 50);
		target.w2 = new GameObject("w2");
		Send("OnEnable");
		Send("Start");
	}

	static GameObject Hidden(string name) {
		var hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}

	public static void Touch(string name, float speed) {
		// Velocity is set before the message so the trigger handler sees this speed. Find skips
		// inactive objects, so touching one that was hidden or disabled throws on the null result.
		spot.rigidbody.velocity = new(speed, 0, 0);
		spot.gameObject.SendMessage("OnTriggerStay", GameObject.Find(name).GetComponent<Collider>());
	}

	public static void Frame() {
		Send("Update");
		// Clearing after Update means a press or release set before Frame is seen by one Update
		// pass only.
		CrossPlatformInput.pressed = CrossPlatformInput.released = null;
	}

	static void Send(string message) {
		// The snapshot keeps objects created during a message out of this pass; inactive objects
		// get nothing.
		foreach (var o in GameObject.scene.ToArray())
			if (o.activeSelf) o.SendMessage(message);
	}

	public static void Main() {
		// Starts with 30 fuel, touches the station and then the parking at speed 0, and prints the
		// result.
		Load(1);
		spot.fuel = 30;
		Touch("Gas_station", 0);
		Touch("Parking", 0);
		Console.WriteLine($"fuel {spot.fuel}, level complete: {spot.manager.level_comp_screen.activeSelf}");
	}
}
