// Stand-in for the camera's motion-blur image effect; only its switch is used.
using UnityEngine;

public class MotionBlur : Behaviour {
}
