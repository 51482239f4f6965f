// Stand-in for the engine (UnityEngine): game objects, their components, and the text and animator
// components that the scripts use. Nothing is drawn: a component holds what it is given.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class HideInInspectorAttribute : Attribute {}

	public class Component {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class GameObject {
		public string name, tag = "Untagged";
		public int layer;
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();

		// A new object belongs to the scene that is being built.
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T found) return found;
			}
			return null;
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 eulerAngles;
		Vector3 localPosition;

		// A child keeps its place beside its parent and follows it; the parent's turn is left out.
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value + parent.position * -1; }
		}

		public Vector3 up { get { return ToWorld(new Vector3(0, 1, 0)); } }

		// Moves in local space: after a Y turn of 180, local right is world left.
		public void Translate(Vector3 translation) { position = position + ToWorld(translation); }

		// Turns a local direction by eulerAngles: z first, then x, then y.
		Vector3 ToWorld(Vector3 v) {
			double x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180, z = eulerAngles.z * Math.PI / 180;
			double ax = v.x * Math.Cos(z) - v.y * Math.Sin(z), ay = v.x * Math.Sin(z) + v.y * Math.Cos(z);
			double by = ay * Math.Cos(x) - v.z * Math.Sin(x), bz = ay * Math.Sin(x) + v.z * Math.Cos(x);
			return new Vector3((float)(ax * Math.Cos(y) + bz * Math.Sin(y)), (float)by, (float)(bz * Math.Cos(y) - ax * Math.Sin(y)));
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	// Records what the scripts play and set, so that it can be read back; a trigger reads as a set bool.
	public class Animator : Component {
		public string state;
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void Play(string stateName) { state = stateName; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public void SetTrigger(string name) { bools[name] = true; }
		public void SetFloat(string name, float value) { floats[name] = value; }

		public bool GetBool(string name) {
			bools.TryGetValue(name, out bool value);
			return value;
		}

		public float GetFloat(string name) {
			floats.TryGetValue(name, out float value);
			return value;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
