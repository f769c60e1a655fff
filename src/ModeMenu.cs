using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Start and Update are empty, so this component adds no behaviour.
/// </summary>
public class ModeMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
