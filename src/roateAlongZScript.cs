using UnityEngine;

public class roateAlongZScript : MonoBehaviour {
    public float rotateSpeedz;
	// Update is called once per frame
	void Update () {
        // Rebuilt from z alone, so x and y tilt are reset to zero each frame.
        transform.rotation = Quaternion.Euler(0,0, transform.rotation.eulerAngles.z + rotateSpeedz * Time.deltaTime);
    }
}
