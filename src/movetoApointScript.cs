/*
 * Places the object at spawnpoint on Start, then moves it toward MoveToPoints every frame and
 * tells GSM when it arrives. ObjectSetter supplies all three references; calling it right after
 * instantiation sets them before Start reads spawnpoint.
 */
using UnityEngine;

public class movetoApointScript : MonoBehaviour {

    public Transform spawnpoint;
    public Transform MoveToPoints;
    public GameSceneManager GSM;
    bool check = true;

    public void ObjectSetter(Transform spawnpointt, Transform MoveToPointst, GameSceneManager GSMt)
    {
        spawnpoint = spawnpointt;
        MoveToPoints = MoveToPointst;
        GSM = GSMt;
    }

	void Start () {
        transform.position = spawnpoint.position;
        transform.rotation = spawnpoint.rotation;
    }
	
	// Update is called once per frame
	void Update () {
        if (check)
        {
            // Moves 0.5 units per frame; once within 30 units it calls parachootReached once.
            if (Vector3.Distance(transform.position, MoveToPoints.position) > 30f)
            {
                // The step is per frame, not per second. At 60 fps that is 30 units each second.
                transform.position = Vector3.MoveTowards(transform.position, MoveToPoints.position, 0.5f);
            }
            else
            {
                GSM.parachootReached();
                check = false;
            }
        }
    }
}
