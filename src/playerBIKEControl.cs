using UnityEngine;

/// <summary>
/// The player's bike. instance is set in Start for other scripts to reach; isDoubleSpeed is 1 at
/// normal speed.
/// </summary>
public class playerBIKEControl : MonoBehaviour {
	public static playerBIKEControl instance;
	public static int reviveCounter;
	public static int isDoubleSpeed = 1;
	public static bool FuelEndBool;
	public GameObject headLight;

	void Start () {
		instance = this;
	}

	// Called for the day sky only: the headlight is switched off.
	public void lightfun () {
		headLight.SetActive (false);
	}
}
