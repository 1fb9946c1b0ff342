using UnityEngine;

/// <summary>
/// A vehicle's driving control, disabled when a mission ends with the vehicle.
/// </summary>
public class VehicleControl : MonoBehaviour {
}
