/*
 * Builds the gameplay scene from the menu choices: on start it activates the root object for the
 * selected mode and that mode's chosen level, then labels the level for the player.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GameplayManager : MonoBehaviour {
	[Header("Text")]
	public Text LevelText;
	[Header("Levels")]
	public GameObject[] LevelTypes;
	public GameObject[] SniperLevels;
	public GameObject[] AssaultLevels;

	// Use this for initialization
	void Start () {
		LevelTypes[GameConstants.modeSelected].SetActive (true);
		if (GameConstants.modeSelected == 0) {
			SniperLevels [GameConstants.getSniperLevelSelected ()].SetActive (true);
			// Stored level indices start at 0, so adding one shows index 0 as "Sniper Level: 1".
			LevelText.text = "Sniper Level: " + (GameConstants.getSniperLevelSelected () + 1).ToString ();
		} else if (GameConstants.modeSelected == 1) {
			AssaultLevels [GameConstants.getAssaultLevelSelected ()].SetActive (true);
			LevelText.text = "Assault Level: " + (GameConstants.getAssaultLevelSelected () + 1).ToString ();
		}
	}
}
