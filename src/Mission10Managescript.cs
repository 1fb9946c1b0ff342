using UnityEngine;

/// <summary>
/// Mission 10's script: MainScriptForAl moves the player to Player_Pos when it briefs the mission and
/// enables this script on OK.
/// </summary>
public class Mission10Managescript : MonoBehaviour {
    public Vector3 Player_Pos;
}
