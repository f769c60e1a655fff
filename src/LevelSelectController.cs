/*
 * Drives the level-select screen for the mode in GameConstants.modeSelected (0 sniper, 1 assault).
 * Each time the screen is enabled, it shows that mode's panel, unlocks every level button up to
 * the highest level reached, and preselects that highest level. SelectLevel records the chosen
 * index in GameConstants and leaves only that button's Animator running. GoHunt shows the loading
 * screen and loads the gameplay scene, which reads the same stored selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelectController : MonoBehaviour {

	[Header("Level Types")]
	public GameObject SniperSelect;
	public GameObject AssaultSelect;

	[Header("Individual Levels")]
	public GameObject[] SniperLevels;
	public GameObject[] AssaultLevels;
	public Transform LoadingScreen;
	void OnEnable(){
		if (GameConstants.modeSelected == 0) {
			
			GameConstants.setSniperLevelSelected(GameConstants.getSniperLevel());
			SniperSelect.SetActive (true);
			if (AssaultSelect.activeSelf) {
				AssaultSelect.SetActive (false);
			}
			// The loop bound is inclusive: with getSniperLevel() at 2, buttons 0, 1 and 2 get
			// their image, become interactable and hide their first child.
			for (int i = 0; i <= GameConstants.getSniperLevel (); i++) {
				SniperLevels [i].GetComponent<Image> ().enabled = true;
				SniperLevels [i].GetComponent<Button> ().interactable = true;
				SniperLevels [i].transform.GetChild (0).gameObject.SetActive(false);

			}
			SelectLevel (GameConstants.getSniperLevel ());
			// Stops every unlocked button's Animator, then re-enables the stored selection's
			// Animator, repeating what SelectLevel just did.
			for (int i = 0; i <= GameConstants.getSniperLevel (); i++) {
				SniperLevels [i].GetComponent<Animator> ().enabled = false;

			}
			SniperLevels [GameConstants.getSniperLevelSelected ()].GetComponent<Animator> ().enabled = true;

		} else if (GameConstants.modeSelected == 1) {
			GameConstants.setAssaultLevelSelected(GameConstants.getAssaultLevel());
			AssaultSelect.SetActive (true);
			if (SniperSelect.activeSelf) {
				SniperSelect.SetActive (false);
			}
			for (int i = 0; i <= GameConstants.getAssaultLevel (); i++) {
				AssaultLevels [i].GetComponent<Image> ().enabled = true;
				AssaultLevels [i].GetComponent<Button> ().interactable = true;
				AssaultLevels [i].transform.GetChild (0).gameObject.SetActive(false);

			}
			SelectLevel (GameConstants.getAssaultLevel ());
			for (int i = 0; i <= GameConstants.getAssaultLevel (); i++) {
				AssaultLevels [i].GetComponent<Animator> ().enabled = false;

			}
			AssaultLevels [GameConstants.getAssaultLevelSelected ()].GetComponent<Animator> ().enabled = true;

		}
	}

	 
	public void SelectLevel(int i){
		// levelSelected is written for both modes; the mode-specific setters below keep a separate
		// selection per mode.
		GameConstants.levelSelected = i;
		if (GameConstants.modeSelected == 0) {
			GameConstants.setSniperLevelSelected (i);
			// Only indices 0 through the reached level are looped; these are the only interactable
			// buttons, so i is expected to fall in that range.
			for (int j = 0; j <= GameConstants.getSniperLevel (); j++) {
				SniperLevels [j].GetComponent<Animator> ().enabled = false;

			}
			SniperLevels [i].GetComponent<Animator> ().enabled = true;
		} else if (GameConstants.modeSelected == 1) {
			GameConstants.setAssaultLevelSelected (i);
			for (int j = 0; j <= GameConstants.getAssaultLevel (); j++) {
				AssaultLevels [j].GetComponent<Animator> ().enabled = false;

			}
			AssaultLevels [i].GetComponent<Animator> ().enabled = true;
		}
	}

	public void GoHunt(){
		// Activated before the scene load call so the loading screen is visible while the new
		// scene replaces this one.
		LoadingScreen.gameObject.SetActive (true);
		SceneManager.LoadScene ("Gameplay");
	}
}
