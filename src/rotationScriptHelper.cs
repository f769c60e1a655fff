/*
 * Spins the object about y at rotateSpeedy degrees per second, holding x at 0 and z at -180.
 */
using UnityEngine;

public class rotationScriptHelper : MonoBehaviour {

    public float rotateSpeedx;
    public float rotateSpeedy;
    public float rotateSpeedz;

    // Update is called once per frame
    void Update () {
        transform.rotation = Quaternion.Euler(
            0, transform.rotation.eulerAngles.y + rotateSpeedy * Time.deltaTime, -180);
    }
}
