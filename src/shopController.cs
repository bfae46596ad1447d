using UnityEngine;

/// <summary>
/// The store screen of the menu. obj1 is set in Start; enoughCoins is the "not enough coins"
/// message.
/// </summary>
public class shopController : MonoBehaviour {
	public static shopController obj1;
	public GameObject enoughCoins;

	void Start () {
		obj1 = this;
	}
}
