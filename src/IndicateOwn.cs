/*
 * Bobs this marker up and down and, while CheckPlayerCame is set, hides it once the Player-tagged
 * object comes within 4 units of its root. Start, Down and Up form a loop of Invoke calls with 0.3
 * s phases, and Up calls Start again, which looks up the player anew and schedules the next Down.
 */
using UnityEngine;

public class IndicateOwn : MonoBehaviour {
    private bool UpDown;
    public bool CheckPlayerCame;
    public GameObject Player_Main;
	// Use this for initialization
	void Start () {

        Player_Main = GameObject.FindGameObjectWithTag("Player");
        Invoke("Down", 0.3f);
	}
	
	// Update is called once per frame
	void Update () {
        if (UpDown == false)
        {
            // Moves 0.05 units per frame rather than per second, so the rise in one phase depends
            // on frame rate: about 18 frames at 60 fps give 0.9 units.
            float Speed = 0.05f;

            this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x,
                                                             this.gameObject.transform.position.y + Speed,
                                                              this.gameObject.transform.position.z);
        }
        else if (UpDown == true)
        {

            float Speed = 0.05f;
            this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x,
                                                             this.gameObject.transform.position.y - Speed,
                                                              this.gameObject.transform.position.z);
        }

        if (CheckPlayerCame)
        {
            // Distance is taken from the root of this hierarchy rather than from the marker
            // itself, so the bobbing does not change it.
            float Dist = Vector3.Distance(Player_Main.transform.position, this.transform.root.gameObject.transform.position);

            if (Dist < 4)
            {
                this.gameObject.SetActive(false);
                
            }
        }

	}


    void Down()
    {
        UpDown = true;
        Invoke("Up", 0.3f);
    }

    void Up()
    {
        UpDown = false;
        Start();
    }

}
