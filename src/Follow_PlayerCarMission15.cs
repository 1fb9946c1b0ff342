/*
 * Moves this object toward the player's car, choosing a mode each frame from the distance. Beyond
 * 30 units it chases at a speed equal to that distance, and the first chase schedules a check 5
 * seconds later that sets Power_to_catch if the chase is still on. Within 30 units it closes in at
 * 15 units per second, but only after that flag is set or when Mission15Script asks for a catch.
 */
using UnityEngine;

public class Follow_PlayerCarMission15 : MonoBehaviour {
    public GameObject Player_Car;
    public bool Follow;
    public float Attack_Speed;
    bool Once;
    bool Power_to_catch;
    
    public GameObject Show_WhereIs_police;
	// Update is called once per frame
	void Update () {
        float Dist = Vector3.Distance(this.gameObject.transform.position, Player_Car.transform.position);
        if (Dist >30)
        {
            Follow = true;
        }
        else
        {
            Follow = false;
        }

        if (Follow)
        {
                   // Turn rate and speed both scale with distance: at 60 units and 0.02 s per
                   // frame the Slerp factor is 1.2, which Slerp clamps to 1, so the object snaps
                   // to face the car and moves 1.2 units that frame.
                   this.transform.rotation = Quaternion.Slerp(this.transform.rotation,Quaternion.LookRotation(Player_Car.transform.position - this.transform.position), Dist * Time.deltaTime);
        this.transform.position += this.transform.forward *Time.deltaTime * Dist;


            if (!Once)
            {
                Once = true;
                Invoke("BustedCheckBool",5);
            }
        }

        if (Power_to_catch)
        {
            if (!Follow)
            {
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(Player_Car.transform.position - this.transform.position), 15 * Time.deltaTime);
                this.transform.position += this.transform.forward * Time.deltaTime * 15;
            }
        }
        // Mission15Script can also force the close-range catch when Power_to_catch is not set.
        else if (!Follow && Mission15Script.mission15scriptReference.Catch_player)
        {
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(Player_Car.transform.position - this.transform.position), 15 * Time.deltaTime);
                this.transform.position += this.transform.forward * Time.deltaTime * 15;
            
        }

	}

    /// <summary>
    /// If the chase has ended by the time this runs, clearing Once lets the next chase schedule a
    /// new check; once set, Power_to_catch is never cleared.
    /// </summary>
    void BustedCheckBool()
    {
        if (Follow)
        {
            Power_to_catch = true;
        }
        else
        {
            Once = false;
        }
    }
}
