using UnityEngine;

/// <summary>
/// Mission 4's script: MainScriptForAl moves the player to Player_pos_To_start when it briefs the mission and
/// enables this script on OK.
/// </summary>
public class Mission4Script : MonoBehaviour {
    public Vector3 Player_pos_To_start;
}
