/*
 * Shows the level-complete or game-complete screen by activating its assigned object.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public GameObject level_comp_screen;
	public GameObject game_comp_screen;

	public void init_level_comp () {
		level_comp_screen.SetActive (true);
	}

	public void init_game_comp () {
		game_comp_screen.SetActive (true);
	}
}
