// Stand-in for Unity's AudioListener: the volume of all sound.
namespace UnityEngine;

public static class AudioListener {
	public static float volume = 1;
}
