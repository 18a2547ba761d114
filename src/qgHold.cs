/*
 * Logs entry and counts holdTimeLeft down by frame time while the state is active; VectorChange
 * reads that value for marker size and scoring time.
 */
using UnityEngine;

public class qgHold : StateMachineBehaviour
{
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		Debug.Log("enter qgHold");
	}

	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetFloat("holdTimeLeft", animator.GetFloat("holdTimeLeft") - Time.deltaTime);
	}
}
