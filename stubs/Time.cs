// Stand-in for Unity's Time: time is scaled by timeScale, so a pause (0) holds it.
namespace UnityEngine;

public static class Time {
	public static float timeScale = 1, deltaTime, time;
}
