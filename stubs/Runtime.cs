// Stand-in for the Unity engine's runtime services: Time, Input (set by the host, as a device
// would), Application, Screen, Debug (to the console) and Resources (files under the output's
// Resources folder).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double unscaled;

		public static float timeScale = 1f;

		/// <summary>The frame's step: one over the target frame rate, else a sixtieth.</summary>
		internal static float step => Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60f;

		public static float deltaTime => step * timeScale;

		/// <summary>Unscaled seconds since the engine was reset.</summary>
		public static float fixedUnscaledTime => (float) unscaled;

		internal static void Reset()
		{
			unscaled = 0;
			timeScale = 1f;
		}
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<string> buttons = new HashSet<string>();

		/// <summary>The device's tilt, set by the host.</summary>
		public static Vector3 acceleration;

		public static float GetAxisRaw(string axis) => axes.TryGetValue(axis, out float v) ? v : 0f;
		public static bool GetButton(string button) => buttons.Contains(button);

		/// <summary>The host presses or lets go of an axis (-1, 0 or 1).</summary>
		public static void SetAxisRaw(string axis, float value) => axes[axis] = value;

		/// <summary>The host holds or lets go of a button.</summary>
		public static void SetButton(string button, bool held)
		{
			if (held) { buttons.Add(button); } else { buttons.Remove(button); }
		}

		internal static void Reset()
		{
			axes.Clear();
			buttons.Clear();
			acceleration = Vector3.zero;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer, tvOS, PS4 }

	public static class Application
	{
		internal static bool quitting;

		/// <summary>Set by the host; the desktop player unless told otherwise.</summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int targetFrameRate = -1;

		public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;

		/// <summary>True once Quit was called; the host stops running frames.</summary>
		public static bool isQuitting => quitting;

		public static void Quit()
		{
			quitting = true;
		}

		internal static void Reset()
		{
			quitting = false;
			platform = RuntimePlatform.LinuxPlayer;
			targetFrameRate = -1;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout = -2;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Resources
	{
		/// <summary>A .wav gives an AudioClip, a .png a Sprite; no file gives null.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".wav")) { return AudioClip.FromWav(name, File.ReadAllBytes(file + ".wav")); }
			if (File.Exists(file + ".png")) { return new Sprite { name = name }; }
			return null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}
}
