// Stand-in for Unity's Camera: main is the loaded scene's first camera.
using System.Linq;

namespace UnityEngine;

public class Camera : Behaviour {
	public static Camera main {
		get { return Engine.objects.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c); }
	}
}
