/*
 * Counts the animator's holdTimeLeft down by frame time while this state is active.
 */
using UnityEngine;

public class mudHold : StateMachineBehaviour
{
	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetFloat("holdTimeLeft", animator.GetFloat("holdTimeLeft") - Time.deltaTime);
	}
}
