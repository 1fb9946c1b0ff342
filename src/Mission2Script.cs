using UnityEngine;

/// <summary>
/// Mission 2's script: MainScriptForAl moves the player to Player_pos when it briefs the mission
/// and enables this script on OK. It also holds the player and the timer text for every mission.
/// </summary>
public class Mission2Script : MonoBehaviour {
    public Vector3 Player_pos;
    public GameObject Player_;
    public GameObject TimerCounttext;
}
