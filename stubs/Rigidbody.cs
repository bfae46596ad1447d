// Stand-in for Unity's Rigidbody, of mass 1: a force changes the velocity over the frame's time.
namespace UnityEngine;

public class Rigidbody : Component {
	public Vector3 velocity;

	public void AddForce (Vector3 force) {
		velocity = velocity + force * Time.deltaTime;
	}
}
