using UnityEngine;

/// <summary>
/// Mission 15's script: MainScriptForAl moves the player to Player_pos when it briefs the mission
/// and enables this script on OK. Catch_player lets the police car close in within 30 units.
/// </summary>
public class Mission15Script : MonoBehaviour {
    public static Mission15Script mission15scriptReference;
    public Vector3 Player_pos;
    public bool Catch_player;

    // Set while the script is still disabled, so that the police car finds it.
    void Awake()
    {
        mission15scriptReference = this;
    }
}
