using UnityEngine;

public class rotatealongYScript : MonoBehaviour {
    public float rotateSpeedz;

    // Update is called once per frame
    void Update () {
        // Rebuilt from y alone, so x and z tilt are reset to zero each frame.
        transform.rotation = Quaternion.Euler(
            0, transform.rotation.eulerAngles.y + rotateSpeedz * Time.deltaTime,0);
    }
}
