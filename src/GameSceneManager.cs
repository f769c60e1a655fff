using UnityEngine;

/// <summary>
/// Lands a parachute drop: movetoApointScript calls parachootReached once its parachute is within
/// 30 units of its point.
/// </summary>
public class GameSceneManager : MonoBehaviour {

	public Transform player;
	public Transform parachute;

	/// <summary>
	/// Moves the player to the parachute before activating it, then deactivates the parachute.
	/// </summary>
	public void parachootReached()
	{
		player.position = parachute.position;
		player.rotation = parachute.rotation;
		player.gameObject.SetActive (true);
		parachute.gameObject.SetActive (false);
	}
}
