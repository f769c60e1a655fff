/*
 * Patrols MoveToPoints in order and loops back to the first. It moves 1 unit per frame until
 * within 10 units of the current point, then advances, and turns gradually toward the active
 * point.
 */
using UnityEngine;

public class ObjectMoveToScript : MonoBehaviour {

    public Transform[] MoveToPoints;
    private int counter;
    // Use this for initialization
    void Start () {
        transform.LookAt(MoveToPoints[counter].position);
    }
	
	// Update is called once per frame
	void Update () {

        if (Vector3.Distance(transform.position, MoveToPoints[counter].position) > 10f)
        {
            transform.position = Vector3.MoveTowards(transform.position, MoveToPoints[counter].position, 1f);
        }
        else
        {
            // After the last point (index 2 of 3) the counter returns to 0.
            if (counter < MoveToPoints.Length - 1)
            {
                counter++;
            }
            else
            {
                counter = 0;
            }
        }

        Quaternion lookAtPosition = Quaternion.LookRotation(MoveToPoints[counter].transform.position - transform.position);
        // Each frame covers a deltaTime fraction of the remaining turn, so the rotation eases in.
        transform.rotation = Quaternion.Slerp(transform.rotation, lookAtPosition, 1 * Time.deltaTime);
    }
}
