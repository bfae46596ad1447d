using UnityEngine;

/// <summary>
/// The race's controls; isBrakesOn is set while the brake button is held.
/// </summary>
public class UIControl : MonoBehaviour {
	public static bool isBrakesOn;
}
