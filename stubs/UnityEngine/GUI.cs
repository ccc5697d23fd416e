// Stand-in for the Unity engine: the immediate GUI, whose calls are kept for the host to print.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f, 1.0f, 1.0f));
		public static Color color = Color.white;

		// The calls of this frame in screen pixels, one line each; the host clears them before the repaint.
		public static List<string> calls = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Keep("Label", position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Keep("DrawTexture", position, image.name);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Keep("Button", position, image.name);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Keep("Button", position, text);
		}

		// Keeps the call; true where the finger is lifted inside its rect on this frame.
		private static bool Keep(string kind, Rect position, string content)
		{
			Rect r = matrix.Apply(position);
			string line = string.Format(CultureInfo.InvariantCulture, "{0} ({1:F0}, {2:F0}, {3:F0}, {4:F0}) {5}", kind, r.x, r.y, r.width, r.height, content);
			calls.Add(color.Equals(Color.white) ? line : line + " " + color);
			float x = Input.mousePosition.x;
			float y = Screen.height - Input.mousePosition.y;
			return Input.mouseLifted && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}
	}

	public class GUIStyle
	{
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	// Blank: a size and a name.
	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
