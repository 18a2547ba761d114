// Stand-in for the Unity engine's UI, events and video: controls keep their state in memory and
// raise their events as the engine does; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) => listeners.Add(call);

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray()) { call(); }
		}
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call) => listeners.Add(call);

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in listeners.ToArray()) { call(arg0); }
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current;

		public GameObject currentSelectedGameObject { get; private set; }

		void Awake()
		{
			current = this;
		}

		public void SetSelectedGameObject(GameObject selected)
		{
			currentSelectedGameObject = selected;
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
	}

	public class RawImage : Graphic
	{
	}

	public class Selectable : Behaviour
	{
		/// <summary>Makes this the event system's selection.</summary>
		public void Select()
		{
			// Without an event system this throws, where Unity's Selectable.Select returns without
			// selecting.
			EventSystem.current.SetSelectedGameObject(gameObject);
		}
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}

	/// <summary>A value that raises onValueChanged only when it changes.</summary>
	public class ValueControl<T> : Selectable
	{
		protected T current;

		public UnityEvent<T> onValueChanged = new UnityEvent<T>();

		protected void Change(T value)
		{
			if (EqualityComparer<T>.Default.Equals(current, value)) { return; }
			current = value;
			onValueChanged.Invoke(value);
		}
	}

	public class Toggle : ValueControl<bool>
	{
		public bool isOn { get => current; set => Change(value); }
	}

	public class Dropdown : ValueControl<int>
	{
		/// <summary>
		/// Unity clamps a new index to the dropdown's option list; this stub has no options and
		/// does not clamp.
		/// </summary>
		public int value { get => current; set => Change(value); }
	}

	public class Slider : ValueControl<float>
	{
		/// <summary>
		/// The value setter's Math.Clamp throws when minValue exceeds maxValue, which Unity's
		/// slider does not do.
		/// </summary>
		public float minValue = 0f;
		public float maxValue = 1f;

		/// <summary>Kept between minValue and maxValue.</summary>
		public float value { get => current; set => Change(Math.Clamp(value, minValue, maxValue)); }
	}

	public class Scrollbar : ValueControl<float>
	{
		public float value { get => current; set => Change(Math.Clamp(value, 0f, 1f)); }
	}

	public class ScrollRect : Behaviour
	{
		public RectTransform viewport;
	}

	public class GraphicRaycaster : Behaviour
	{
		public enum BlockingObjects { None, TwoD, ThreeD, All }

		public BlockingObjects blockingObjects = BlockingObjects.None;
	}
}

namespace UnityEngine.Video
{
	public class VideoPlayer : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			Console.WriteLine("[video] " + name + " plays");
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
