// The host's part, which Unity plays for the game's scripts: it builds a level scene as the scene file
// would, calls Awake once, then Update and OnGUI every frame, and turns typed commands into input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Level
{
	public maingame game;
	public bool atMenu;
	readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	readonly int bricks;

	/// <summary>
	/// LEVEL [BRICKS] [name=value ...]: each name=value is a PlayerPrefs int saved before the level starts.
	/// </summary>
	public static Level Start(params string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.prefs.Clear();
		Engine.happened.Clear();
		Engine.drawn.Clear();
		Engine.held = false;
		Engine.fingers = 0;
		int bricks = 10;
		foreach (string arg in args.Skip(1))
		{
			string[] pref = arg.Split('=');
			if (pref.Length == 2)
				PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
			else
				bricks = int.Parse(arg);
		}
		return new Level(int.Parse(args[0]), bricks);
	}

	Level(int level, int bricks)
	{
		this.bricks = bricks;
		Load(level);
	}

	void Load(int level)
	{
		Application.loadedLevel = level;
		Engine.load = -1;
		Engine.scene.Clear();
		scripts.Clear();
		GameObject main = new GameObject("Main Camera") { tag = "MainCamera" };
		main.AddComponent<Camera>();
		main.AddComponent<Animation>();
		main.AddComponent<AudioSource>();
		camera order = main.AddComponent<camera>();
		order.postr = new List<int>();
		GameObject paddle = new GameObject("paddle");
		game = paddle.AddComponent<maingame>();
		paddle.AddComponent<AudioSource>();
		game.bricks = bricks;
		game.sounds = Enumerable.Range(0, 3).Select(i => new AudioClip { name = "sounds[" + i + "]" }).ToArray();
		foreach (FieldInfo field in typeof(maingame).GetFields().Where(f => f.FieldType == typeof(Texture2D)))
			field.SetValue(game, new Texture2D { name = field.Name });
		game.skin = new GUISkin { customStyles = new[] { new GUIStyle { name = "but", normal = { textColor = Color.white } } } };
		GameObject ball = new GameObject("ball") { tag = "shar" };
		scripts.AddRange(new MonoBehaviour[] { order, game, ball.AddComponent<shar>() });
		Send("Awake");
	}

	void Send(string message, params object[] args)
	{
		foreach (MonoBehaviour script in scripts)
			script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
	}

	/// <summary>
	/// One frame of 1/50 s: Update then OnGUI on each script, then the level that was asked for is loaded.
	/// </summary>
	public void Frame()
	{
		if (atMenu)
			return;
		Time.deltaTime = 0.02f * Time.timeScale;
		Engine.drawn.Clear();
		Engine.clickUsed = false;
		Send("Update");
		Send("OnGUI");
		Engine.key = KeyCode.None;
		Engine.down = Engine.up = false;
		if (Engine.load == 0)
			atMenu = true;
		else if (Engine.load > 0)
			Load(Engine.load);
	}

	/// <summary>
	/// Runs one typed command; X Y are pixels from the top left of the 1920 x 1080 screen.
	/// </summary>
	public void Run(string command)
	{
		Engine.happened.Clear();
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
		case "frames":
			for (int i = int.Parse(words[1]); i > 0; i--)
				Frame();
			return;
		case "key":
			Engine.key = words[1] == "escape" ? KeyCode.Escape : KeyCode.None;
			break;
		case "press":
			Press(words);
			break;
		case "move":
			Point(words);
			break;
		case "release":
			Release();
			break;
		case "click":
			Press(words);
			Frame();
			Release();
			break;
		case "focus":
			Send("OnApplicationFocus", words[1] != "off");
			break;
		// What the game's other scripts do: a pick-up's slow motion and the level's speed-up.
		case "timelapse":
			game.timelapse = true;
			break;
		case "speedup":
			game.SpeedUp();
			break;
		default:
			Engine.happened.Add("unknown command: " + command);
			return;
		}
		Frame();
	}

	static void Point(string[] words)
	{
		Engine.pointer = new Vector3(float.Parse(words[1]), UnityEngine.Screen.height - float.Parse(words[2]), 0);
	}

	// press X Y [FINGERS]
	static void Press(string[] words)
	{
		Point(words);
		Engine.down = Engine.held = true;
		Engine.fingers = words.Length > 3 ? int.Parse(words[3]) : 1;
	}

	static void Release()
	{
		Engine.held = false;
		Engine.up = true;
		Engine.fingers = 0;
	}

	/// <summary>
	/// What the screen shows after the last frame, and what happened since the last command began.
	/// </summary>
	public string Screen()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine($"level {Application.loadedLevel}, time scale {Time.timeScale}, paddle {game.transform.eulerAngles.z:0.#}, sound volume {AudioListener.volume}");
		foreach (string item in Engine.drawn)
			text.AppendLine("  " + item);
		foreach (string item in Engine.happened)
			text.AppendLine("  * " + item);
		return text.ToString();
	}
}
