using UnityEngine;

/// <summary>
/// Mission 3's script: MainScriptForAl moves the player to Player_pos_to_Start when it briefs the mission and
/// enables this script on OK.
/// </summary>
public class Mission3ManageScript : MonoBehaviour {
    public Vector3 Player_pos_to_Start;
}
