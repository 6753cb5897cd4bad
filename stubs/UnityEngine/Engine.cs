// Stand-in for the Unity engine's own running state, not a Unity type: the loaded scene, this frame's
// input, what OnGUI drew and what happened, which the host program sets and reads each frame. No game
// script calls it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		// Each label and button the last OnGUI drew, and what happened (sounds, music, animations, ads,
		// reports, level loads).
		public static readonly List<string> drawn = new List<string>();
		public static readonly List<string> happened = new List<string>();
		// This frame's input; the pointer is in Unity's screen pixels, origin at the bottom left.
		public static KeyCode key;
		public static Vector3 pointer;
		public static bool down, held, up;
		public static int fingers;
		// Set when a GUI button takes this frame's click, as Unity's GUI uses the event.
		public static bool clickUsed;
		// The level that Application.LoadLevel asked for, loaded after the frame; -1 for none.
		public static int load = -1;
	}
}
