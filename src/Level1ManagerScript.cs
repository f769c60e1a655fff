/*
 * At Start, opens the objective menu and, after 2 seconds, types ObjectiveTextString into
 * ObjectiveText one character every 0.09 s, with a click sound per character. It then moves the
 * player to its spawn point, activates it and turns off the extra camera. SkipEverything clears
 * ObjectiveFinish, so the loop breaks on its next tick.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level1ManagerScript : MonoBehaviour {

	public Transform player;
	public Transform Gorilla;
	public Transform playerspawnpoint;
	public Transform[] enemyspawnpoints;
	public string ObjectiveTextString = string.Empty;
	public Transform ObjectiveMenu;
	public Text ObjectiveText;
	public bool ObjectiveFinish = true;
	public AudioSource GameSounds;
	public AudioClip clickSound;
	public Transform extracamera;

	public void ActivateObjectiveScene()
	{
		ObjectiveMenu.gameObject.SetActive(true);
		ObjectiveFinish = true;

		StartCoroutine(AlertText(ObjectiveTextString));
	}

	public void SkipEverything()
	{
		ObjectiveFinish = false;
	}

	void Start()
	{
		ActivateObjectiveScene();
	}

	IEnumerator AlertText (string dialog) 
	{
		yield return new WaitForSeconds(2f);
		// A 20-character string takes 2 + 20 * 0.09 = 3.8 seconds to finish.
		for (int i = 0; i < dialog.Length; i++) {
			yield return new WaitForSeconds(0.09f);
			if (ObjectiveFinish) 
			{
				ObjectiveText.text = ObjectiveText.text + dialog[i];
				GameSounds.PlayOneShot(clickSound);
			} 
			else
			{
				break;
			}
		}
			
		// This runs whether the typing completed or was skipped.
		StartGame ();
	}

	public void StartGame()
	{
		player.position = playerspawnpoint.position;
		player.rotation = playerspawnpoint.rotation;
		player.gameObject.SetActive (true);
		extracamera.gameObject.SetActive (false);
	}

}
