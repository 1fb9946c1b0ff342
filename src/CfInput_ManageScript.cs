using UnityEngine;

/// <summary>
/// The touch controls, the canvas and the pause button that MissionOk_Button switches.
/// </summary>
public class CfInput_ManageScript : MonoBehaviour {
    public GameObject ControlFreek;
    public GameObject Cancas_;
    public GameObject PauseButton;
}
