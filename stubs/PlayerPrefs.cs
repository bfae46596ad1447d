// Stand-in for Unity's PlayerPrefs: the saved preferences, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs {
	public static Dictionary<string, object> saved = new Dictionary<string, object> ();

	public static bool HasKey (string key) {
		return saved.ContainsKey (key);
	}

	public static int GetInt (string key, int defaultValue = 0) {
		return saved.TryGetValue (key, out var value) && value is int number ? number : defaultValue;
	}

	public static void SetInt (string key, int value) {
		saved[key] = value;
	}

	public static string GetString (string key) {
		return saved.TryGetValue (key, out var value) && value is string text ? text : "";
	}

	public static void SetString (string key, string value) {
		saved[key] = value;
	}

	public static void DeleteAll () {
		saved.Clear ();
	}
}
