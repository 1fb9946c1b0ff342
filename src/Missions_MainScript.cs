using UnityEngine;

/// <summary>
/// The mission selection; its mission button hides once a mission starts.
/// </summary>
public class Missions_MainScript : MonoBehaviour {
    public GameObject Mission_Button_Ref;
}
