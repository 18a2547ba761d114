using UnityEngine;

public class wrNeu : StateMachineBehaviour
{
	private int[] sCodeArr = { 5, 4, 3, 2, 1, 6 };
	private int sCIdx;

	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		// It continues from the stored index. After wrSetup's -1, entries yield 5, 4, 3, 2, 1, 6.
		sCIdx = animator.GetInteger( "sCIdx" );
		sCIdx++;
		animator.SetInteger( "sCode", sCodeArr[ sCIdx ] );
	}

	override public void OnStateExit( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		animator.SetInteger( "sCIdx", sCIdx );
	}
}
