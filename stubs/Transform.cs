// Stand-in for Unity's Transform: an object's place; it faces along z.
namespace UnityEngine;

public class Transform : Component {
	public Vector3 forward {
		get { return new Vector3 (0, 0, 1); }
	}
}
