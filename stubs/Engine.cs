// Stand-in for the engine's own part, which the example and the tests drive: the build list of
// scenes, loading one, and the frame: Awake, then Start, once for each new behaviour on an active
// object, then FixedUpdate (one physics step a frame), Update and LateUpdate, then scaled time
// with the Invokes and coroutine steps that fall due, then a level load asked for during the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine {
	public static List<string> buildList = new List<string> ();
	public static List<GameObject> objects = new List<GameObject> ();
	public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
	public static string toLoad;
	static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
	static List<(float time, Action run)> due = new List<(float time, Action run)> ();

	public static void AddScene (string name, Action build) {
		buildList.Add (name);
		builders[name] = build;
	}

	public static void Load (string name) {
		objects.Clear ();
		due.Clear ();
		Application.loadedLevelName = name;
		Application.loadedLevel = buildList.IndexOf (name);
		builders[name] ();
	}

	public static GameObject Find (string name) {
		return objects.Find (o => o.name == name);
	}

	public static void Frame (float seconds) {
		Time.deltaTime = seconds * Time.timeScale;
		var behaviours = objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		foreach (var b in behaviours.Where (b => !b.awoken)) {
			b.awoken = true;
			Call (b, "Awake");
		}
		foreach (var b in behaviours.Where (b => !b.started)) {
			b.started = true;
			Call (b, "Start");
		}
		behaviours.ForEach (b => Call (b, "FixedUpdate"));
		behaviours.ForEach (b => Call (b, "Update"));
		behaviours.ForEach (b => Call (b, "LateUpdate"));
		Time.time += Time.deltaTime;
		foreach (var d in due.Where (d => d.time <= Time.time).OrderBy (d => d.time).ToList ()) {
			due.Remove (d);
			d.run ();
		}
		keys.Clear ();
		if (toLoad != null) {
			Load (toLoad);
			toLoad = null;
		}
	}

	public static void Schedule (float delay, Action run) {
		due.Add ((Time.time + delay, run));
	}

	public static object Call (object target, string method) {
		var found = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return found == null ? null : found.Invoke (target, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
