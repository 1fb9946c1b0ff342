using UnityEngine;

/// <summary>
/// Mission 12's script: MainScriptForAl moves the player to Player_pos when it briefs the mission and
/// enables this script on OK.
/// </summary>
public class Mission12ManageScript : MonoBehaviour {
    public Vector3 Player_pos;
}
