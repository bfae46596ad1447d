// The start, doing the engine's part: it builds each scene from the project's scripts, loads Menu,
// then reads commands from standard input, one a line, and runs one frame of 1/50 s after each.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	const float frame = 1 / 50f;

	public static void Main () {
		Start ();
		string line;
		// The loop ends once a script calls Application.Quit or input runs out. A command that
		// throws has its message printed and the loop goes on, but that command's closing frame in
		// Do is skipped.
		while (!Application.hasQuit && (line = Console.ReadLine ()) != null) {
			try {
				Do (line);
			} catch (Exception e) {
				Console.WriteLine (e.Message);
			}
		}
	}

	/// <summary>
	/// The order of AddScene sets each scene's index in Engine.buildList, which
	/// Application.LoadLevel(int) and Application.loadedLevel both use, so reordering these calls
	/// changes those indexes.
	/// </summary>
	public static void Start () {
		Engine.AddScene ("Splash", () => { });
		Engine.AddScene ("Menu", Menu);
		foreach (var name in new[] { "Island", "City", "HighWay", "SlumCity" }) {
			Engine.AddScene (name, Race);
		}
		Engine.AddScene ("AdScene", () => { });
		Engine.Load ("Menu");
		// One frame runs here so the menu's Awake and Start have run before the first command is
		// read.
		Engine.Frame (frame);
	}

	static void Menu () {
		var menu = Add<MenuController> ();
		// Add gives each field its own object, so this makes ageTestP refer to the same Text
		// object as ageText.
		menu.ageTestP = menu.ageText;
		Add<SoundCountroller> ();
		Add<shopController> ();
		Add<adsShow> ();
		// Hide must come after the Adds that create these objects, since Engine.Find returns null
		// for a name not yet created and SetActive then throws.
		Hide ("quitDialog", "morePanel", "settingsPanel", "nativeFrame", "enoughCoins", "storeBackGround", "playerBackGround", "levelBackGround");
	}

	static void Race () {
		Add<UIManager> ();
		Add<SoundManager> ();
		Add<UniversalManager> ();
		Add<playerBIKEControl> ();
		Add<BIKECamera> ().cameras = new[] { new GameObject ("camera1"), new GameObject ("camera2") };
		Add<NitrousIndicator> ();
		var move = Add<TestMove> ();
		move.gameObject.AddComponent<Rigidbody> ();
		move.thrust = 500;
		Add<experianceAds> ();
		// This camera is not a script field, so Add would not make it. Camera.main returns the
		// first object in Engine.objects that has a Camera.
		var camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<MotionBlur> ();
		Hide ("camera2", "pausemenu", "lvlfail", "deadscreen", "LoadingScreen", "nativeFrame");
	}

	// The script on an object of its own, each field that the inspector would fill given an
	// object named after the field.
	static T Add<T> () where T : MonoBehaviour {
		// The object takes the type's name, so a test can reach it with Engine.Find("TestMove").
		var script = new GameObject (typeof (T).Name).AddComponent<T> ();
		foreach (var field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			var type = field.FieldType;
			// The && binds tighter than ||. A field is skipped when it is private without
			// SerializeField, already holds a value, or is not a UnityEngine.Object, which covers
			// int, string and arrays.
			if (!field.IsPublic && !field.IsDefined (typeof (SerializeField)) || field.GetValue (script) != null || !type.IsSubclassOf (typeof (UnityEngine.Object))) {
				continue;
			}
			if (type == typeof (GameObject) || type.IsSubclassOf (typeof (Component))) {
				var owner = new GameObject (field.Name);
				// The GameObject constructor already adds a Transform, so a Transform field reuses
				// it rather than adding a second one. Any other component type gets a new
				// instance, so a Text field named coins becomes an object "coins" that "type coins
				// 5" can write to.
				field.SetValue (script, type == typeof (GameObject) ? owner : type == typeof (Transform) ? owner.transform : owner.AddComponent (type));
			} else {
				// Assets such as AudioClip and Material are made bare and named after the field,
				// so a Material field daySkyBox gives a material named "daySkyBox".
				var asset = (UnityEngine.Object) Activator.CreateInstance (type);
				asset.name = field.Name;
				field.SetValue (script, asset);
			}
		}
		return script;
	}

	static void Hide (params string[] names) {
		foreach (var name in names) {
			Engine.Find (name).SetActive (false);
		}
	}

	public static void Do (string line) {
		// The split makes at most three parts, so the third keeps its spaces: "type nameText Sam
		// Lee" gives a text of "Sam Lee".
		var words = line.Split (' ', 3);
		var member = words.Length > 1 ? words[1].Split ('.') : null;
		switch (words[0]) {
		case "load":
			Engine.Load (words[1]);
			break;
		case "click":
			// The search covers the components of inactive objects too. First throws
			// InvalidOperationException when no component has that type name.
			var script = Engine.objects.SelectMany (o => o.components).First (c => c.GetType ().Name == member[0]);
			// GetMethod finds public methods by name only, and an optional third word is passed as
			// one int, as in "click MenuController.iconLink 1". DoNotWrapExceptions lets the
			// script's own exception message reach Main.
			script.GetType ().GetMethod (member[1]).Invoke (script, BindingFlags.DoNotWrapExceptions, null, words.Length > 2 ? new object[] { int.Parse (words[2]) } : null, null);
			break;
		case "type":
			Engine.Find (words[1]).GetComponent<Text> ().text = words.Length > 2 ? words[2] : "";
			break;
		case "key":
			// Frame clears keys at its end, so the key counts only in the frame at the end of this
			// Do.
			Engine.keys.Add (Enum.Parse<KeyCode> (words[1]));
			break;
		case "wait":
			// Counting from 1, together with the frame at the end of Do, gives round(t / 0.02)
			// frames: "wait 4" gives 199 here plus 1. A wait shorter than one frame still runs
			// that one closing frame.
			for (int i = 1; i < Math.Round (float.Parse (words[1]) / frame); i++) {
				Engine.Frame (frame);
			}
			break;
		case "set":
			// Only public static fields are found. Convert.ChangeType parses the text to the
			// field's type, for example "800" to an int.
			var field = typeof (UIManager).Assembly.GetType (member[0]).GetField (member[1]);
			field.SetValue (null, Convert.ChangeType (words[2], field.FieldType));
			break;
		case "show":
			Console.WriteLine ("scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
			foreach (var o in Engine.objects.Where (o => o.activeSelf)) {
				var text = o.GetComponent<Text> ();
				Console.WriteLine ("  " + o.name + (text ? ": " + text.text : ""));
			}
			foreach (var saved in PlayerPrefs.saved) {
				Console.WriteLine ("  saved " + saved.Key + " = " + saved.Value);
			}
			break;
		default:
			Console.WriteLine ("commands: load, click, type, key, wait, set, show");
			break;
		}
		// Every command, including show and unknown ones, ends with one frame, so a loaded scene
		// has run Awake and Start before the next command.
		Engine.Frame (frame);
	}
}
