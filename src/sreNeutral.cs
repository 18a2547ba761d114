using UnityEngine;

public class sreNeutral : StateMachineBehaviour
{
	int[] sreCodeArr = { 0, 1, 2 };
	int sreCIdx = -1;

	//OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{

		// The index lives on this behaviour, not in the animator, and cycles 0, 1, 2, 0.
		sreCIdx++;
		if ( sreCIdx >= sreCodeArr.Length )
		{
			sreCIdx = 0;
		}

		animator.SetInteger( "sreCode", sreCodeArr[ sreCIdx ] );
		animator.SetFloat( "holdTimeLeft", .5f );
	}

	//OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
	override public void OnStateUpdate( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
	}

}
