using UnityEngine;

/// <summary>
/// Mission 5's script: MainScriptForAl moves the player to Player_pos when it briefs the mission,
/// and on OK enables this script and sets StartTime, the start of its timer.
/// </summary>
public class Mission5ManageScript : MonoBehaviour {
    public static Mission5ManageScript mission5managescriptreference;
    public Vector3 Player_pos;
    public float StartTime;

    // Set while the script is still disabled, so that MissionOk_Button finds it.
    void Awake()
    {
        mission5managescriptreference = this;
    }
}
