using UnityEngine;

/// <summary>
/// The race's cameras, one active at a time. Static is set in Start.
/// </summary>
public class BIKECamera : MonoBehaviour {
	public static BIKECamera Static;
	public GameObject[] cameras;

	void Start () {
		Static = this;
	}

	// Switches from the active camera to the next, wrapping round to the first.
	public void ChangeCamera () {
		int active = System.Array.FindIndex (cameras, c => c.activeSelf);
		cameras[active].SetActive (false);
		cameras[(active + 1) % cameras.Length].SetActive (true);
	}
}
