// A stand-in for the Unity engine, which can't be had here: its maths and colour types.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public override string ToString() { return "(" + Mathf.Text(x) + ", " + Mathf.Text(y) + ", " + Mathf.Text(z) + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		/// <summary>Turns z degrees about z, then x about x, then y about y, as Unity does.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
		}

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public Vector3 eulerAngles
		{
			get
			{
				double m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				double m01 = 2 * (x * y - w * z), m00 = 1 - 2 * (y * y + z * z);
				double sx = -m12;
				double ex = Math.Atan2(sx, Math.Sqrt(m02 * m02 + m22 * m22)), ey, ez = 0;
				if (Math.Abs(sx) > 0.9999) ey = Math.Atan2(sx * m01, m00);
				else { ey = Math.Atan2(m02, m22); ez = Math.Atan2(m10, m11); }
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			// Angles are rounded to three places here, unlike Unity, which returns them unrounded.
			double d = Math.Round(radians * 180 / Math.PI, 3) % 360;
			return (float)((d < 0 ? d + 360 : d) + 0.0);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
	}

	public static class Mathf
	{
		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (Math.Abs(target - current) <= maxDelta) return target;
			return current + Math.Sign(target - current) * maxDelta;
		}

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }

		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }

		internal static string Text(float value) { return Math.Round(value, 3).ToString(CultureInfo.InvariantCulture); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color Lerp(Color x, Color y, float t)
		{
			return new Color(Mathf.Lerp(x.r, y.r, t), Mathf.Lerp(x.g, y.g, t), Mathf.Lerp(x.b, y.b, t), Mathf.Lerp(x.a, y.a, t));
		}

		public override string ToString() { return "RGBA(" + Mathf.Text(r) + ", " + Mathf.Text(g) + ", " + Mathf.Text(b) + ", " + Mathf.Text(a) + ")"; }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color32 Lerp(Color32 x, Color32 y, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			return new Color32((byte)(x.r + (y.r - x.r) * t), (byte)(x.g + (y.g - x.g) * t), (byte)(x.b + (y.b - x.b) * t), (byte)(x.a + (y.a - x.a) * t));
		}

		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }

		public static implicit operator Color32(Color c)
		{
			return new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
		}

		static byte Byte(float f) { return (byte)Math.Round(Mathf.Clamp(f, 0, 1) * 255); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		/// <summary>Starts the sequence of Random.value anew from a seed.</summary>
		public static int seed { set { generator = new System.Random(value); } }
		/// <summary>
		/// Numbers come from System.Random and stay below 1, whereas Unity's Random.value can
		/// return 1; a seed gives a different sequence than Unity's.
		/// </summary>
		public static float value { get { return (float)generator.NextDouble(); } }
	}
}
