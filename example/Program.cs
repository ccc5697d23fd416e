// Does the engine's part: builds the scene as the Inspector would, then runs its frames on the commands read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each frame advances Time.deltaTime by this fixed step, so 'wait 4.2' runs Math.Round(4.2 /
	/// 0.05) = 84 frames.
	/// </summary>
	private const float FrameTime = 0.05f;

	/// <summary>
	/// Objects in the order Add made them; Send walks this list in order, so Main, added last, gets
	/// each message after all the others.
	/// </summary>
	private static List<GameObject> _scene = new List<GameObject>();
	/// <summary>
	/// Null until the first Print, so the start screen is always printed, even when empty.
	/// </summary>
	private static string _printed;

	public static void Main()
	{
		GameObject main = Build();
		Print("start");

		string command;
		while(!Application.quitRequested && (command = Console.ReadLine()) != null)
		{
			// At most three words, so a message keeps the spaces of its value: 'message
			// DialogDidFail no network' passes 'no network'.
			Run(command.Trim().Split(' ', 3), main);
			Print(command);
		}
	}

	// The scene as the Inspector sets it up, after Awake, Start and a first frame; returns the main object.
	public static GameObject Build()
	{
		Screen.width = 480;
		Screen.height = 800;

		Add("Main Camera", 0.0f, 0.0f, -10.0f).AddComponent<Camera>();
		GameObject fingerprint = Add("Fingerprint", 0.0f, 0.0f, 0.0f);
		// The only collider, a 3 x 3 box at the origin; the camera shows 80 pixels per unit, so
		// the box covers pixels 120 to 360 across and 280 to 520 down, and 'down 240 400' hits it
		// while 'down 40 100' misses.
		fingerprint.AddComponent<Collider>().size = new Vector3(3.0f, 3.0f, 1.0f);
		GameObject glow = Add("Glow", 0.0f, 0.0f, -0.5f);
		glow.AddComponent<Renderer>();
		glow.AddComponent<GlowBehaviour>();
		GameObject touchParticles = Add("Touch Particles", 0.0f, 0.0f, -1.0f);
		touchParticles.AddComponent<ParticleEmitter>();
		GameObject analysisParticles = Add("Analysis Particles", -20.0f, 0.0f, -1.0f);
		analysisParticles.AddComponent<ParticleEmitter>();
		GameObject bar1 = Add("Bar 1", 0.0f, -5.0f, -1.0f);
		bar1.AddComponent<MoveBarBehaviour>();
		GameObject bar2 = Add("Bar 2", 0.0f, 5.0f, -1.0f);
		bar2.AddComponent<MoveBarBehaviour>()._moveDistance = -10.0f;
		GameObject adProvider = Add("Personal Ad Provider", 0.0f, 0.0f, 0.0f);
		adProvider.active = false;
		Add("Sin Graph", -20.0f, -3.0f, 0.0f).AddComponent<SinGraph>();

		GameObject main = Add("Main", 0.0f, 0.0f, 0.0f);
		// Children of Main, so a BroadcastMessage from Main's transform reaches them; placed at x
		// = -22, -20 and -18.
		for(int i = 0; i < 3; ++i)
		{
			GameObject measureBar = Add("Measure Bar " + i, -22.0f + 2.0f * i, 1.0f, 0.0f);
			measureBar.transform.parent = main.transform;
			measureBar.AddComponent<Renderer>();
			measureBar.AddComponent<MeasureBar>();
		}
		MainBehaviour behaviour = main.AddComponent<MainBehaviour>();
		behaviour._bar1 = bar1;
		behaviour._bar2 = bar2;
		behaviour._fingerprint = fingerprint;
		behaviour._glow = glow;
		behaviour._particleObject = touchParticles;
		behaviour._particleObjectAnalize = analysisParticles;
		behaviour._personalAdProvider = adProvider;
		behaviour._skin = new GUISkin();
		behaviour._header = new GUIStyle();
		behaviour._adStyle = new GUIStyle();
		// Every public Texture or Texture2D field gets a blank 128 x 128 texture named after the
		// field, the name the printed screen shows.
		foreach(FieldInfo field in typeof(MainBehaviour).GetFields())
		{
			if(field.FieldType == typeof(Texture2D) || field.FieldType == typeof(Texture))
			{
				field.SetValue(behaviour, new Texture2D(128, 128) { name = field.Name });
			}
		}

		Send("Awake");
		Send("Start");
		Frame();
		return main;
	}

	private static GameObject Add(string name, float x, float y, float z)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, z);
		_scene.Add(gameObject);
		return gameObject;
	}

	public static void Run(string[] words, GameObject main)
	{
		switch(words[0])
		{
		case "down":
		case "move":
			Input.mouseHeld = true;
			// Commands count y from the top, Input from the bottom: 'down 240 740' becomes (240,
			// 60), which GUI.Button turns back into 740 from the top.
			Input.mousePosition = new Vector3(Number(words[1]), Screen.height - Number(words[2]), 0.0f);
			Frame();
			break;
		case "up":
			Input.mouseHeld = false;
			Input.mouseLifted = true;
			Frame();
			break;
		case "back":
			Input.escapeDown = true;
			Frame();
			break;
		case "wait":
			// Rounded to whole frames, so 0.5 runs 10 frames and 0.01 none; it stops early once
			// Quit is requested.
			for(int i = (int)Math.Round(Number(words[1]) / FrameTime); i > 0 && !Application.quitRequested; --i)
			{
				Frame();
			}
			break;
		case "message":
			// Runs no frame; without a value the method gets an empty string rather than null.
			main.SendMessage(words[1], words.Length > 2 ? words[2] : string.Empty);
			break;
		default:
			Console.WriteLine("unknown command: " + string.Join(" ", words));
			break;
		}
	}

	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// One frame: Update on the behaviours of active objects, then OnGUI for the input event and again for the repaint, as in Unity.
	private static void Frame()
	{
		Time.deltaTime = FrameTime;
		Send("Update");
		Send("OnGUI");
		// Cleared before the repaint pass, so only Update and the first pass see a lift or Back,
		// and the repaint's buttons return false.
		Input.mouseLifted = false;
		Input.escapeDown = false;
		GUI.calls.Clear();
		Send("OnGUI");
	}

	private static void Send(string message)
	{
		foreach(GameObject gameObject in _scene)
		{
			if(gameObject.active)
			{
				gameObject.SendMessage(message);
			}
		}
	}

	// Prints the screen, one line per GUI call, where it differs from what was printed last.
	private static void Print(string after)
	{
		// Commands that run no frame leave GUI.calls unchanged, so their screen is not printed
		// again.
		string screen = string.Join(Environment.NewLine, GUI.calls);
		if(screen != _printed)
		{
			Console.WriteLine("-- screen after " + after + (screen.Length > 0 ? ":" + Environment.NewLine + screen : ": empty"));
			_printed = screen;
		}
	}
}
