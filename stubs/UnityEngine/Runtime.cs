// Stand-in for Unity's runtime classes (Time, Screen, Input, KeyCode, PlayerPrefs, Application, Debug):
// the members the game's scripts call, answering from the state the host keeps in Engine.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width => 1920;
		public static int height => 1080;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	/// <summary>
	/// One finger is the mouse, as Unity reports the first touch.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition => Engine.pointer;
		public static int touchCount => Engine.fingers;
		public static bool GetKeyDown(KeyCode key) => key == Engine.key;
		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.down;
		public static bool GetMouseButton(int button) => button == 0 && Engine.held;
		public static bool GetMouseButtonUp(int button) => button == 0 && Engine.up;
	}

	/// <summary>
	/// Kept in memory for the run; an unset key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		public static int GetInt(string key)
		{
			int value;
			Engine.prefs.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) => Engine.prefs[key] = value;
	}

	/// <summary>
	/// Scene n is named "n"; the host loads the level asked for after the frame.
	/// </summary>
	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel;
		public static string loadedLevelName => loadedLevel.ToString();

		public static void LoadLevel(int index)
		{
			Engine.load = index;
			Engine.happened.Add("LoadLevel " + index);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.happened.Add("Debug.Log " + message);
	}
}
