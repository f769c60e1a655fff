/*
 * Moves the object in its own local axes at speed units per second. D and A move along x, Q and E
 * move up and down on y, and W and S move along z.
 */
using UnityEngine;

public class WASD : MonoBehaviour {
    public float speed = 5f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Each key is tested separately, so opposite keys held together cancel. Scaling by
        // Time.deltaTime makes a speed of 5 cover 5 units per second at any frame rate.
        if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(new Vector3(speed * Time.deltaTime, 0f, 0f));
        }
        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(new Vector3(-speed * Time.deltaTime, 0f, 0f));
        }
        if (Input.GetKey(KeyCode.E))
        {
            transform.Translate(new Vector3(0f, -speed * Time.deltaTime, 0f));
        }
        if (Input.GetKey(KeyCode.Q))
        {
            transform.Translate(new Vector3(0f, speed * Time.deltaTime, 0f));
        }
        if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(new Vector3(0f, 0f, -speed * Time.deltaTime));
        }
        if (Input.GetKey(KeyCode.W))
        {
            transform.Translate(new Vector3(0f, 0f, speed * Time.deltaTime));
        }
    }
}
