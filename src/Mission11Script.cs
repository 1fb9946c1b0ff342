using UnityEngine;

/// <summary>
/// Mission 11's script: MainScriptForAl moves the player to Player_pos when it briefs the mission and
/// enables this script on OK.
/// </summary>
public class Mission11Script : MonoBehaviour {
    public Vector3 Player_pos;
}
