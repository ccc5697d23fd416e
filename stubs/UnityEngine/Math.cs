// Stand-in for the Unity engine: vectors, colours, rectangles and the maths the scripts use.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static Vector3 zero { get { return new Vector3(0.0f, 0.0f, 0.0f); } }

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion
	{
		/// <summary>
		/// This Quaternion holds no values, so identity here is just an empty value; in Unity
		/// identity is (0, 0, 0, 1), unlike a default Quaternion.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	// Translation and scale only: the scripts rotate nothing.
	public struct Matrix4x4
	{
		private Vector3 _position;
		private Vector3 _scale;

		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
		{
			Matrix4x4 m = new Matrix4x4();
			m._position = position;
			m._scale = scale;
			return m;
		}

		internal Rect Apply(Rect r)
		{
			return new Rect(r.x * _scale.x + _position.x, r.y * _scale.y + _position.y, r.width * _scale.x, r.height * _scale.y);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color white { get { return new Color(1.0f, 1.0f, 1.0f, 1.0f); } }
		public static Color black { get { return new Color(0.0f, 0.0f, 0.0f, 1.0f); } }
		public static Color red { get { return new Color(1.0f, 0.0f, 0.0f, 1.0f); } }
		public static Color green { get { return new Color(0.0f, 1.0f, 0.0f, 1.0f); } }
		public static Color blue { get { return new Color(0.0f, 0.0f, 1.0f, 1.0f); } }
		public static Color cyan { get { return new Color(0.0f, 1.0f, 1.0f, 1.0f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1.0f); } }

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;

		public static float Sin(float f)
		{
			return (float)System.Math.Sin(f);
		}

		public static float Cos(float f)
		{
			return (float)System.Math.Cos(f);
		}

		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}

		public static float Max(float a, float b)
		{
			return System.Math.Max(a, b);
		}

		// As in Unity, the sign of zero is 1.
		public static float Sign(float f)
		{
			return f >= 0.0f ? 1.0f : -1.0f;
		}
	}

	public static class Random
	{
		private static System.Random _random = new System.Random();

		// The float range includes max.
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(_random.Next() / (double)(int.MaxValue - 1));
		}

		// The int range excludes max.
		public static int Range(int min, int max)
		{
			return _random.Next(min, max);
		}
	}
}
