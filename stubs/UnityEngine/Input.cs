// Stand-in for the engine's input (UnityEngine): the keys that the host presses and lets go.
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode { Space, UpArrow, RightArrow, LeftArrow }

	public static class Input {
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }

		// True only in the frame in which the key went down.
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

		// "Horizontal", the one axis that is set up: the arrow keys, -1, 0 or 1.
		public static float GetAxisRaw(string axis) {
			return (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
		}

		// No smoothing here: the same value as GetAxisRaw.
		public static float GetAxis(string axis) { return GetAxisRaw(axis); }

		// The host side.
		public static void Press(KeyCode key) {
			if (held.Add(key)) down.Add(key);
		}

		public static void Release(KeyCode key) { held.Remove(key); }

		internal static void EndFrame() { down.Clear(); }
	}
}
