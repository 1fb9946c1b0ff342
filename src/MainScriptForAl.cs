/*
 * Starts one of fifteen missions in two steps. While enabled, Update picks the lowest-numbered
 * mission flag that is set, once, and its setup method writes the briefing text into
 * TypefeelScript, enables it and moves the player object to that mission's start position.
 * MissionOk_Button then activates the chosen mission's assets, enables its script, switches from
 * the briefing to gameplay controls and disables this component. Components are fetched from this
 * same GameObject, and the player object always comes from Mission2Script, whichever mission is
 * chosen.
 */
using UnityEngine;


public class MainScriptForAl : MonoBehaviour {

    /// <summary>
    /// If several flags are set, both Update and MissionOk_Button take the lowest-numbered one, so
    /// they agree on the mission.
    /// </summary>
    public bool Mission1;
    public bool Mission2;
    public bool Mission3;
    public bool Mission4;
    public bool Mission5;
    public bool Mission6;
    public bool Mission7;
    public bool Mission8;
    public bool Mission9;
    public bool Mission10;
    public bool Mission11;
    public bool Mission12;
    public bool Mission13;
    public bool Mission14;
    public bool Mission15;

    /// <summary>
    /// Set after the first setup so the briefing and the move to the start point happen once, even
    /// though Update keeps running until MissionOk_Button disables this component.
    /// </summary>
    bool Set_MissionOnce;

    /// <summary>
    /// Objects switched on when a mission starts; there is no array for mission 13, whose start
    /// activates no assets.
    /// </summary>
    public GameObject[] Mission1_Assets;
    public GameObject[] Mission2_Assets;
    public GameObject[] Mission3_Assets;
    public GameObject[] Mission4_Assets;
    public GameObject[] Mission5_Assets;
    public GameObject[] Mission6_Assets;
    public GameObject[] Mission7_Assets;
    public GameObject[] Mission8_Assets;
    public GameObject[] Mission9_Assets;
    public GameObject[] Mission10_Assets;
    public GameObject[] Mission11_Assets;
    public GameObject[] Mission12_Assets;
    public GameObject[] Mission14_Assets;
    public GameObject[] Mission15_Assets;

    /// <summary>
    /// Found by the MainCamera tag in Awake; its PlayerCamera component is enabled only when
    /// gameplay begins.
    /// </summary>
    public GameObject MainCam;


    void Awake()
    {
        MainCam = GameObject.FindGameObjectWithTag("MainCamera");
    }

    void Update()
    {
        // The else-if chain checks missions in order, so at most one setup runs per frame, and
        // with Set_MissionOnce at most one ever; with no flag set nothing happens and the latch
        // stays open for a flag set later.
        if (Mission1 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission1_Fun();

        }
        else if (Mission2 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission2_Fun();
        }
        else if (Mission3 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            mission3_Fun();
        }
        else if (Mission4 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            mission4_Fun();
        }
        else if (Mission5 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission5_Fun();
        }
        else if (Mission6 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission6_Fun();
        }
        else if (Mission7 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission7_Fun();
        }
        else if (Mission8 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission8_Fun();
        }
        else if (Mission9 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission9_Fun();
        }
        else if (Mission10 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission10_Fun();
        }
        else if (Mission11 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission11_Fun();
        }
        else if (Mission12 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission12_Fun();
        }
        else if (Mission13 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission13_Fun();
        }
        else if (Mission14 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission14_Fun();
        }
        else if (Mission15 && !Set_MissionOnce)
        {
            Set_MissionOnce = true;
            Mission15_Fun();
        }

    }

    // mission 1

    void Mission1_Fun()
    {
        // Every setup method follows this pattern: the briefing text is written before
        // TypefeelScript is enabled, then the player is detached and moved; only the component
        // holding the start point differs between missions.
        GetComponent<TypefeelScript>().Message = "Drop Mike at destination, Follow the direction arrow and reach within 40 seconds";
        GetComponent<TypefeelScript>().enabled = true;
        // Detaching first means the player no longer moves with its former parent after being
        // placed; the position assigned next is in world space.
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        // Mission 1 reads its start point from Mission1ManageScript, while the player object
        // itself comes from Mission2Script.
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission1ManageScript>().Player_pos;
        

    }

    // mission 2 

    void Mission2_Fun()
    {

        // Mission 2 takes both the player object and its start point from Mission2Script.
        GetComponent<TypefeelScript>().Message = "Get into the car near by you, drive carefully following the directions and park at destination with in 50 seconds";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission2Script>().Player_pos;


    }

    // mission 3

    void mission3_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Find An Ambulance and park at Hospital following the directions with in 55 seconds";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission3ManageScript>().Player_pos_to_Start;


    }

    // mission 4

    void mission4_Fun()
    {
        GetComponent<TypefeelScript>().Message = "Get in a red color car,follow Carlos with less than 80 Meters distance and maintain distance";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission4Script>().Player_pos_To_start;


    }

    // mission 5

    void Mission5_Fun()
    {
        GetComponent<TypefeelScript>().Message = "Find parking area and Steal two Vehicles within 2 minutes";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission5ManageScript>().Player_pos;


    }

    // mission 6

    void Mission6_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Shoot 2 people within two minutes";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission6ManageScript>().Player_pos;



    }

    // mission 7
    void Mission7_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Save Morty from Cuban";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission7Script>().player_pos;


    }
    // mission 8
    void Mission8_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Wreck 2 Vehicles to complete this mission";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission8Script>().Player_pos;


    }

    // mission 9
    void Mission9_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Steal an Ambulance near by you and Drive into city with speed morethan 45mph for 2 minutes to complete this mission";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission9ManageScript>().Player_Pos;




    }
    // mission 10

    void Mission10_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Find a Car near by you and drive carefully to destination followed by directions arrow and reach within two minutes";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission10Managescript>().Player_Pos;




    }

    // mission 11
    void Mission11_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Race with the police car";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission11Script>().Player_pos;



    }

    // mission 12

    void Mission12_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Race with Red bike and go through all the checkpoints within 55 sec";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission12ManageScript>().Player_pos;


    }

    // mission 13

    void Mission13_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Find any vehicle in city and kill atleast five peoples within one minute";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission13Script>().Player_pos;



    }

    // Mission 14 

    void Mission14_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Steal the Police car and damage enemy car";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission14ManageScript>().Player_Pos;



    }

    // Mission 15

    void Mission15_Fun()
    {

        GetComponent<TypefeelScript>().Message = "Steal Red car and escape from cops for Thirty Seconds";
        GetComponent<TypefeelScript>().enabled = true;
        GetComponent<Mission2Script>().Player_.transform.parent = null;
        // Mission 15's start point comes from Mission15Script, the same type whose static
        // reference supplies the Catch_player flag read by Follow_PlayerCarMission15.
        GetComponent<Mission2Script>().Player_.transform.position = GetComponent<Mission15Script>().Player_pos;



    }


    /// <summary>
    /// Starts gameplay for the mission chosen by the same lowest-number rule as Update. It does not
    /// check Set_MissionOnce, so with no flag set it skips every branch yet still performs the
    /// shared switch to gameplay controls below.
    /// </summary>
    public void MissionOk_Button()
    {
        if (Mission1)
        {

            // Activates each object in the array in order; an empty array activates nothing, and a
            // null entry throws before the mission script is enabled.
            for (int i = 0; i < Mission1_Assets.Length; i++)
            {
                Mission1_Assets[i].SetActive(true);
            }

            // Assets are activated before the mission script is enabled, so they are already
            // active when that script's OnEnable runs.
            GetComponent<Mission1ManageScript>().enabled = true;

        }
        else if (Mission2)
        {

            for (int i = 0; i < Mission2_Assets.Length; i++)
            {
                Mission2_Assets[i].SetActive(true);
            }

            GetComponent<Mission2Script>().enabled = true;
        }
        else if (Mission3)
        {

            for (int i = 0; i < Mission3_Assets.Length; i++)
            {
                Mission3_Assets[i].SetActive(true);
            }

            GetComponent<Mission3ManageScript>().enabled = true;
        }
        else if (Mission4)
        {

            for (int i = 0; i < Mission4_Assets.Length; i++)
            {
                Mission4_Assets[i].SetActive(true);
            }

            GetComponent<Mission4Script>().enabled = true;
        }
        else if (Mission5)
        {

            for (int i = 0; i < Mission5_Assets.Length; i++)
            {
                Mission5_Assets[i].SetActive(true);
            }

            GetComponent<Mission5ManageScript>().enabled = true;
            // Mission 5 also sets the player's run speed, stamps a start time through the static
            // Mission5ManageScript reference and shows the timer text held by Mission2Script.
            GetComponent<Mission2Script>().Player_.GetComponent<PlayerBehaviour>().runSpeed = 6.6f;
            // StartTime receives the time of the button press, not of the briefing.
            Mission5ManageScript.mission5managescriptreference.StartTime = Time.time;
            GetComponent<Mission2Script>().TimerCounttext.SetActive(true);
        }
        else if (Mission6)
        {

            for (int i = 0; i < Mission6_Assets.Length; i++)
            {
                Mission6_Assets[i].SetActive(true);
            }

            GetComponent<Mission6ManageScript>().enabled = true;
        }
        else if (Mission7)
        {

            for (int i = 0; i < Mission7_Assets.Length; i++)
            {
                Mission7_Assets[i].SetActive(true);
            }

            GetComponent<Mission7Script>().enabled = true;
        }
        else if (Mission8)
        {

            for (int i = 0; i < Mission8_Assets.Length; i++)
            {
                Mission8_Assets[i].SetActive(true);
            }

            GetComponent<Mission8Script>().enabled = true;
        }
        else if (Mission9)
        {

            for (int i = 0; i < Mission9_Assets.Length; i++)
            {
                Mission9_Assets[i].SetActive(true);
            }

            GetComponent<Mission9ManageScript>().enabled = true;
        }
        else if (Mission10)
        {

            // Mission10Completescript later hides the first of these assets when the mission is
            // won, so this array needs at least one entry.
            for (int i = 0; i < Mission10_Assets.Length; i++)
            {
                Mission10_Assets[i].SetActive(true);
            }

            GetComponent<Mission10Managescript>().enabled = true;
        }
        else if (Mission11)
        {

            for (int i = 0; i < Mission11_Assets.Length; i++)
            {
                Mission11_Assets[i].SetActive(true);
            }

            GetComponent<Mission11Script>().enabled = true;
        }
        else if (Mission12)
        {

            for (int i = 0; i < Mission12_Assets.Length; i++)
            {
                Mission12_Assets[i].SetActive(true);
            }

            GetComponent<Mission12ManageScript>().enabled = true;
        }
        else if (Mission13)
        {
           
            

            // Mission 13 has no asset array; it only enables its script and sets a run speed of
            // 6.5, just below mission 5's 6.6.
            GetComponent<Mission13Script>().enabled = true;
            GetComponent<Mission2Script>().Player_.GetComponent<PlayerBehaviour>().runSpeed = 6.5f;

        }
        else if (Mission14)
        {

            for (int i = 0; i < Mission14_Assets.Length; i++)
            {
                Mission14_Assets[i].SetActive(true);
            }

            GetComponent<Mission14ManageScript>().enabled = true;
        }
        else if (Mission15)
        {

            for (int i = 0; i < Mission15_Assets.Length; i++)
            {
                Mission15_Assets[i].SetActive(true);
            }

            GetComponent<Mission15Script>().enabled = true;
        }
        // Shared by every branch: the briefing component and its background are turned off, the
        // camera script is enabled and ControlFreek is shown, while Cancas_, the pause button and
        // the mission button are hidden.
        GetComponent<TypefeelScript>().enabled = false;
        print("h1");
        GetComponent<TypefeelScript>().Bg_PrintScreen.SetActive(false);
        print("h2");
        MainCam.GetComponent<PlayerCamera>().enabled = true;
        GetComponent<CfInput_ManageScript>().ControlFreek.SetActive(true);
        GetComponent<CfInput_ManageScript>().Cancas_.SetActive(false);
        GetComponent<CfInput_ManageScript>().PauseButton.SetActive(false);
        GetComponent<Missions_MainScript>().Mission_Button_Ref.SetActive(false);
        // Disabling this component stops Update, so no further mission setup can run unless it is
        // enabled again.
        this.enabled = false;
    }
}
