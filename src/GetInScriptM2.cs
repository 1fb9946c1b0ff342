using UnityEngine;


public class GetInScriptM2 : MonoBehaviour {
    public Vector3 Destination_seat;
	// Use this for initialization
	void Start () {
        Invoke("sit",5);
	}
	
	// Update is called once per frame
	void Update () {
        // Moves 0.9% of the remaining gap each frame, so the approach slows near the seat and
        // depends on frame rate.
        this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, Destination_seat,0.009f);
	}

    void sit()
    {
        // Plays the Sit animation 5 seconds after Start, whether or not the seat has been reached.
        GetComponent<Animator>().Play("Sit");
    }
}
