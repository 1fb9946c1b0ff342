using UnityEngine;

/// <summary>
/// Mission 7's script: MainScriptForAl moves the player to player_pos when it briefs the mission and
/// enables this script on OK.
/// </summary>
public class Mission7Script : MonoBehaviour {
    public Vector3 player_pos;
}
