// Stand-in for Unity's UnityEngine.Object: a named thing that tests as true when it is not null.
namespace UnityEngine;

public class Object {
	public string name;

	public static implicit operator bool (Object o) {
		return o != null;
	}
}
