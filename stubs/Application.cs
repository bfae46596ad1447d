// Stand-in for Unity's Application, on a device with no network: a level loads at the end of the
// Engine's frame.
namespace UnityEngine;

public static class Application {
	public static bool isEditor, hasQuit;
	public static string loadedLevelName;
	public static int loadedLevel;
	public static NetworkReachability internetReachability = NetworkReachability.NotReachable;

	public static void LoadLevel (string name) {
		Engine.toLoad = name;
	}

	public static void LoadLevel (int index) {
		LoadLevel (Engine.buildList[index]);
	}

	public static void OpenURL (string url) {
		MonoBehaviour.print ("Open: " + url);
	}

	public static void Quit () {
		hasQuit = true;
	}
}
