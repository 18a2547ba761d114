// Stand-in for the Unity engine's maths types: Vector3, Quaternion, Color, Mathf and Random.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
	}

	/// <summary>A rotation; Euler angles apply about z, then x, then y, as the engine does.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0f, 1f, 0f, y) * Axis(1f, 0f, 0f, x) * Axis(0f, 0f, 1f, z);
		}

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360.0;
			float s = (float) Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float) Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		/// <summary>Angles in 0 to 360 that give this rotation back through Euler.</summary>
		public Vector3 eulerAngles {
			get {
				double sinX = 2.0 * (w * x - y * z);
				double ex = Math.Asin(Math.Clamp(sinX, -1.0, 1.0));
				double ey = Math.Atan2(2.0 * (w * y + x * z), 1.0 - 2.0 * (x * x + y * y));
				double ez = Math.Atan2(2.0 * (w * z + x * y), 1.0 - 2.0 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			double d = radians * 180.0 / Math.PI;
			d = Math.Round(d, 4) % 360.0;
			return (float) (d < 0 ? d + 360.0 : d);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public static class Mathf
	{
		public const float PI = (float) Math.PI;

		public static float Floor(float f) => (float) Math.Floor(f);
		public static float Abs(float f) => Math.Abs(f);
		/// <summary>1 for zero and above, -1 below, as the engine gives it.</summary>
		public static float Sign(float f) => f >= 0f ? 1f : -1f;
		public static float Sin(float f) => (float) Math.Sin(f);
		public static float Cos(float f) => (float) Math.Cos(f);
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max) => min < max ? generator.Next(min, max) : min;

		/// <summary>A float from min to max, both included.</summary>
		public static float Range(float min, float max) => min + (float) generator.NextDouble() * (max - min);
	}
}
