// Stand-in for Unity's GameObject: a named, active or inactive holder of components, kept in the
// loaded scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object {
	public List<Component> components = new List<Component> ();
	public Transform transform;
	public bool activeSelf = true;

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform> ();
		Engine.objects.Add (this);
	}

	/// <summary>
	/// This ignores parents, unlike Unity, where an inactive parent makes activeInHierarchy false.
	/// </summary>
	public bool activeInHierarchy {
		get { return activeSelf; }
	}

	public void SetActive (bool value) {
		activeSelf = value;
	}

	public T AddComponent<T> () where T : Component {
		return (T) AddComponent (typeof (T));
	}

	public Component AddComponent (Type type) {
		var component = (Component) Activator.CreateInstance (type);
		component.name = name;
		component.gameObject = this;
		components.Add (component);
		return component;
	}

	public T GetComponent<T> () where T : Component {
		return components.OfType<T> ().FirstOrDefault ();
	}
}
