// Stand-in for Unity's Input: a key pressed in the Engine's current frame is down, held and up.
namespace UnityEngine;

public static class Input {
	public static bool GetKey (KeyCode key) {
		return Engine.keys.Contains (key);
	}

	public static bool GetKeyDown (KeyCode key) {
		return GetKey (key);
	}

	public static bool GetKeyUp (KeyCode key) {
		return GetKey (key);
	}
}
