/*
 * Keeps level progress and saves the star count under "level" plus its number.
 */
using UnityEngine;

public class Save_score : MonoBehaviour {
	public int current_lvl;
	public int stars;
	public bool level_comp;
	public bool level_failed;

	public void save_progress () {
		PlayerPrefs.SetInt ("level" + current_lvl, stars);
	}
}
