using UnityEngine;

/// <summary>
/// The nitro gauge. Static is set in Start.
/// </summary>
public class NitrousIndicator : MonoBehaviour {
	public static NitrousIndicator Static;
	public bool isNitrousOn;

	void Start () {
		Static = this;
	}
}
