// Stand-in for Unity's Screen.
namespace UnityEngine;

public static class Screen {
	public static int sleepTimeout;
}
