using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the example's scene behind the entitlement check and plays the user.</summary>
public abstract class SceneTest
{
	protected readonly StringWriter log = new StringWriter();

	protected SceneTest()
	{
		Console.SetOut(log);
		Engine.Reset();
	}

	protected static Animator anim => Default0Change.anim;

	/// <summary>The scene after its first frame.</summary>
	protected static void StartScene()
	{
		Scene.Build();
		Engine.Frame();
	}

	/// <summary>Shown: active in the hierarchy, so the engine finds it.</summary>
	protected static bool Shown(string name) => GameObject.Find(name) != null;

	protected static void Click(string name) => GameObject.Find(name).GetComponent<Button>().onClick.Invoke();
}
