/*
 * Holds a PauseMenu transform reference and exposes UpdatePause, whose body is empty.
 */
using UnityEngine;
using System.Security.Cryptography;
using Stores;

public class PlayerComponentHandlerScript : MonoBehaviour {

    public Transform PauseMenu;
    
    public void UpdatePause()
    {
    }
}
