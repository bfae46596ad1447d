// Stand-in for Unity's MonoBehaviour: a script, whose Invokes and coroutine steps wait in scaled
// time on the Engine's frame loop.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour {
	internal bool awoken, started;

	public static void print (object message) {
		System.Console.WriteLine (message);
	}

	public void Invoke (string methodName, float time) {
		Engine.Schedule (time, () => Engine.Call (this, methodName));
	}

	public void StartCoroutine (string methodName) {
		Step ((IEnumerator) Engine.Call (this, methodName));
	}

	void Step (IEnumerator routine) {
		if (routine.MoveNext ()) {
			Engine.Schedule (((WaitForSeconds) routine.Current).seconds, () => Step (routine));
		}
	}
}
