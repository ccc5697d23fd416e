// Stand-in for the Unity engine: input, time, screen, the application, saved settings and the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	// Set by the host each frame; the mouse position in pixels from the bottom-left.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static bool mouseLifted;
		public static bool escapeDown;

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && escapeDown;
		}
	}

	public enum KeyCode
	{
		Escape,
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public enum SystemLanguage
	{
		English,
		German,
		Unknown,
	}

	public static class Application
	{
		// Set by Quit; the host stops after that frame.
		public static bool quitRequested;

		// The machine's language: LANG=de_DE.UTF-8 gives German.
		public static SystemLanguage systemLanguage
		{
			get
			{
				switch(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
				case "de":
					return SystemLanguage.German;
				case "en":
					return SystemLanguage.English;
				default:
					return SystemLanguage.Unknown;
				}
			}
		}

		// There is no store here: the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitRequested = true;
		}
	}

	// A plain key=value text file in the working directory, so values last between starts.
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			return Load().TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> values = Load();
			values[key] = value.ToString(CultureInfo.InvariantCulture);
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, string> pair in values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(FileName, lines);
		}

		private static Dictionary<string, string> Load()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if(File.Exists(FileName))
			{
				foreach(string line in File.ReadAllLines(FileName))
				{
					int split = line.IndexOf('=');
					if(split > 0)
					{
						values[line.Substring(0, split)] = line.Substring(split + 1);
					}
				}
			}
			return values;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
