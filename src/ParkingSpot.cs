/*
 * Tracks a vehicle's fuel and health during a level and ends the level when the vehicle stops
 * inside the parking trigger. Start resets the save flags and time scale, and Update mirrors fuel
 * and health onto two sliders until the level is won or failed. The trigger and collision handlers
 * change fuel, health and stars, and a win calls level_fin to save, show an ad, hide the controls
 * and freeze time.
 */
using UnityEngine;

public class ParkingSpot : MonoBehaviour {
	public Save_score saves;
	public GameObject ctr_obj;
	public GameManager manager;
	GameObject parking_spot;
	public GameObject parking;

	public bool pickup_mission;
	public float health = 100;
	public float fuel = 100;

	GameObject UI_target;
	public UISlider yourSlider;
	public GameObject effect;

	// Use this for initialization
	void Start () {

		if (pickup_mission){
			parking.SetActive(false);
		}
		// level_fin sets the time scale to 0, so it is reset here or a new level would stay
		// frozen.
		Time.timeScale = 1;
		saves.level_comp = false;
		saves.level_failed = false;
		Analytics.gua.sendEventHit ("Level "+saves.current_lvl, "Start", null, -1);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (!saves.level_comp && !saves.level_failed) {
						UI_target = GameObject.Find ("fuelbar");
						yourSlider = UI_target.GetComponent<UISlider> ();
						// The sliders take 0 to 1, so fuel 75 shows as 0.75.
						yourSlider.value = fuel / 100;
		
						UI_target = GameObject.Find ("healthbar");
						yourSlider = UI_target.GetComponent<UISlider> ();
						yourSlider.value = health / 100;
				}

	}

	void OnTriggerStay (Collider other ) {
		
		if (other.name == "Parking") {
			if (!saves.level_comp){
                // Speed must be under 1 so driving through the spot does not count, and the
                // level_comp check above stops a repeat win on later stay frames.
                if (rigidbody.velocity.magnitude < 1) {
                    Analytics.gua.sendEventHit ("Level "+saves.current_lvl, "Win", null, -1);
                    saves.level_comp = true;

                    if (saves.current_lvl == 15){
                        manager.init_game_comp();
                    }
                    else{
                        manager.init_level_comp();
                    }
					
					level_fin();
			    }
            }
        }

		if (other.name == "Gas_station") {
						if (rigidbody.velocity.magnitude < 1) {
								fuel = 100;
						} 
				}

		if (other.name == "zombie"){
			fuel = 100;
			saves.stars += 1;
			Instantiate (effect, other.transform.position, other.transform.rotation);
			other.gameObject.SetActive(false);
		}
	}

	void OnCollisionEnter (Collision other ) {
				
		if (other.transform.tag == "Enemy") {
			// Damage grows with speed: hitting an Enemy at speed 3 costs 60 health.
			health = health - rigidbody.velocity.magnitude * 20;
				}
	}

	void level_fin(){
		saves.save_progress ();
		if (AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
		}
		else
		{			
			AdmobAd.Instance().Init("YOUR_ADMOB_INTERSTITIAL_ID"); 
			AdmobAd.Instance().LoadInterstitialAd();
		}
		parking_spot = GameObject.Find("Parking");
		if (parking_spot != null) {
						parking_spot.SetActive (false);
				}
		ctr_obj = GameObject.Find("controls");  
		ctr_obj.SetActive (false);
		
		Instantiate(Resources.Load("housead"));    
		// Time stays frozen until Start sets the time scale back to 1.
		Time.timeScale = 0;
	}
}
