// Starts the example afresh for each test, with the statics and saved preferences reset, and
// keeps what the scripts print.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTest {
	// Every static of the game and its stand-ins with its first value; a collection or other object
	// is restored as a new empty one of its type.
	static readonly Dictionary<FieldInfo, object> firstValues = typeof (MenuController).Assembly.GetTypes ()
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.ContainsGenericParameters)
		.ToDictionary (f => f, f => f.GetValue (null));
	readonly StringWriter printed = new StringWriter ();

	public GameTest () {
		foreach (var (field, value) in firstValues) {
			field.SetValue (null, value == null || value is string || value.GetType ().IsValueType ? value : Activator.CreateInstance (value.GetType ()));
		}
		Console.SetOut (printed);
		Program.Start ();
	}

	protected static void Do (params string[] lines) {
		foreach (var line in lines) {
			Program.Do (line);
		}
	}

	protected static bool Active (string name) {
		return Engine.Find (name).activeSelf;
	}

	protected static string Text (string name) {
		return Engine.Find (name).GetComponent<Text> ().text;
	}

	// What the scripts printed since the last call.
	protected string Printed () {
		var text = printed.ToString ();
		printed.GetStringBuilder ().Clear ();
		return text;
	}
}
