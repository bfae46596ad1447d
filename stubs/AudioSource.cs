// Stand-in for Unity's AudioSource: playing prints a line that names the sound, marked muted when
// the source is muted or the listener's volume is 0.
namespace UnityEngine;

public class AudioSource : Behaviour {
	public bool mute;

	public void Play () {
		Say (name);
	}

	public void PlayOneShot (AudioClip clip, float volumeScale = 1) {
		Say (clip.name);
	}

	void Say (string sound) {
		MonoBehaviour.print ("Sound: " + sound + (mute || AudioListener.volume == 0 ? " (muted)" : ""));
	}
}
