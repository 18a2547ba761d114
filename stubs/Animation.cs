// Stand-in for the Unity engine's animator: it holds the parameters. No controller is played
// here; the animator's states are the host's part, and it calls the behaviours as states would.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
		public void SetInteger(string name, int value) => ints[name] = value;
		public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0f;
		public void SetFloat(string name, float value) => floats[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
		public void SetBool(string name, bool value) => bools[name] = value;
	}

	public struct AnimatorStateInfo
	{
	}

	public abstract class StateMachineBehaviour
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}
}
