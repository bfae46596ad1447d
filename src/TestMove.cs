using UnityEngine;

/// <summary>
/// Pushes the body forward every physics step until its speed reaches 130 units per second.
/// </summary>
public class TestMove : MonoBehaviour {

	public float thrust;
	public Rigidbody rb;

	public Transform childTransform;
	public int smooth;

	// Use this for initialization
	void Start () {

		rb = GetComponent<Rigidbody>();
		childTransform = childTransform.GetComponent<Transform>();
	}

	void FixedUpdate () {
						if (rb.velocity.magnitude < 130) {
								rb.AddForce (transform.forward * thrust);
						}
	}
}
