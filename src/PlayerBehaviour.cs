using UnityEngine;

/// <summary>
/// The player; missions 5 and 13 set its run speed.
/// </summary>
public class PlayerBehaviour : MonoBehaviour {
    public float runSpeed;
}
