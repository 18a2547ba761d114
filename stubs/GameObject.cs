// Stand-in for the Unity engine's objects, components and transforms: plain, in-memory, with only
// the members that the scripts call (and the few that the host uses to build a scene).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool isActive = true;

		public Transform transform { get; }

		/// <summary>Makes an active object in the scene; a RectTransform among the types replaces its Transform.</summary>
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			Attach(transform);
			foreach (Type t in types) {
				if (t != typeof(RectTransform)) { AddComponent(t); }
			}
			Engine.objects.Add(this);
		}

		public bool activeSelf => isActive;
		public bool active { get => isActive; set => SetActive(value); }
		public bool activeInHierarchy => isActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			isActive = value;
		}

		public Component AddComponent(Type type)
		{
			return Attach((Component) Activator.CreateInstance(type));
		}

		public T AddComponent<T>() where T : Component
		{
			return (T) AddComponent(typeof(T));
		}

		Component Attach(Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		/// <summary>Finds a component by its type's name or the name of one of its base types.</summary>
		public Component GetComponent(string type)
		{
			foreach (Component c in components) {
				for (Type t = c.GetType(); t != null; t = t.BaseType) {
					if (t.Name == type) { return c; }
				}
			}
			return null;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T) GetComponent(typeof(T));
		}

		/// <summary>Itself first, then its active children, depth first.</summary>
		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy) { return null; }
			Component found = GetComponent(type);
			for (int i = 0; found == null && i < transform.childCount; i++) {
				found = transform.GetChild(i).gameObject.GetComponentInChildren(type);
			}
			return found;
		}

		/// <summary>The first object active in the hierarchy that has this name, as the engine finds it.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponentInChildren(Type type) => gameObject.GetComponentInChildren(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles {
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>Turns about the object's own axes by these degrees.</summary>
		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}
	}

	public class RectTransform : Transform
	{
		public enum Edge { Left, Right, Top, Bottom }

		/// <summary>Nothing is laid out here.</summary>
		public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
		{
		}
	}
}
