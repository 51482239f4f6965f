// Stand-in for the engine's host side: the scenes that the start program registers, the frame that
// sends the behaviours their messages, and Application.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android, WP8Player }

	public static class Application {
		// Set by the host: the device that the game runs on.
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static string loadedLevelName { get; internal set; }

		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) { Engine.pending = name; }
	}

	public static class Engine {
		// Each scene is a builder that makes its objects.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static string pending;

		// The objects of the scene that is loaded go; the new scene's builder runs.
		public static void Load(string name) {
			pending = null;
			objects.Clear();
			Application.loadedLevelName = name;
			scenes[name]();
		}

		// Start once before the first Update of each behaviour on an active object, then Update,
		// LateUpdate, the physics step and a pending scene load.
		public static void Frame() {
			foreach (MonoBehaviour behaviour in All<MonoBehaviour>(true)) {
				if (!behaviour.gameObject.activeSelf) continue;
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				Call(behaviour, "Update");
			}
			foreach (MonoBehaviour behaviour in All<MonoBehaviour>(true)) {
				if (behaviour.gameObject.activeSelf) Call(behaviour, "LateUpdate");
			}
			Physics2D.Step();
			Input.EndFrame();
			if (pending != null) Load(pending);
		}

		internal static List<T> All<T>(bool activeOnly) {
			return objects.Where(o => o.activeSelf || !activeOnly).SelectMany(o => o.components.OfType<T>()).ToList();
		}

		// A message goes to every behaviour of the object.
		internal static void Send(GameObject target, string message, object argument) {
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>()) Call(behaviour, message, argument);
		}

		// Messages are private methods, called by name.
		static void Call(MonoBehaviour behaviour, string message, params object[] arguments) {
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(behaviour, arguments);
		}
	}
}
