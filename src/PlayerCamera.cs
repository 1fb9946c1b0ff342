using UnityEngine;

/// <summary>
/// The gameplay camera's control, enabled once a mission starts.
/// </summary>
public class PlayerCamera : MonoBehaviour {
}
