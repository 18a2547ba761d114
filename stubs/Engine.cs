// Stand-in for the Unity engine's player loop: no engine can be had here, so this plain,
// in-memory loop plays the host. Reset empties the scene; Frame runs Awake, Start and Update on
// the scene's behaviours, then advances time and audio; Run repeats frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<Component> awoken = new HashSet<Component>();
		static readonly HashSet<Component> started = new HashSet<Component>();

		/// <summary>Empties the scene, time, input and the quit flag.</summary>
		public static void Reset()
		{
			objects.Clear();
			awoken.Clear();
			started.Clear();
			Time.Reset();
			Input.Reset();
			Application.Reset();
			RenderSettings.skybox = null;
			EventSystems.EventSystem.current = null;
		}

		/// <summary>Runs frames until that much unscaled time has passed or the app quits.</summary>
		public static void Run(float seconds)
		{
			double end = Time.unscaled + seconds - 1e-6;
			while (Time.unscaled < end && !Application.quitting) {
				Frame();
			}
		}

		/// <summary>Awake for what is new and active, Start before a first Update, Update, then time and audio.</summary>
		public static void Frame()
		{
			List<Component> all = new List<Component>();
			foreach (GameObject go in objects.ToArray()) {
				if (go.activeInHierarchy) { all.AddRange(go.components); }
			}
			foreach (Component c in all) {
				if (c is MonoBehaviour && c.gameObject.activeInHierarchy && awoken.Add(c)) { Call(c, "Awake"); }
			}
			foreach (Component c in all) {
				if (c is MonoBehaviour b && b.enabled && b.gameObject.activeInHierarchy && started.Add(c)) { Call(c, "Start"); }
			}
			foreach (Component c in all) {
				if (c is MonoBehaviour b && b.enabled && b.gameObject.activeInHierarchy && started.Contains(c)) { Call(c, "Update"); }
			}
			float step = Time.step;
			Time.unscaled += step;
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components) {
					if (c is AudioSource a) { a.Advance(step); }
				}
			}
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static void Call(Component c, string name)
		{
			Type type = c.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m)) {
				for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, name)] = m;
			}
			if (m == null) { return; }
			try {
				m.Invoke(c, null);
			}
			catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
