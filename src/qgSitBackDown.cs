using UnityEngine;

public class qgSitBackDown : StateMachineBehaviour
{
	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		// This restarts the code sequence: the next neutral entry steps -1 to index 0. qCode is
		// forced to 10.
		animator.SetInteger( "sCIdx", -1 );
		animator.SetFloat( "holdTimeLeft", 2 );
		animator.SetInteger( "sCode", 0 );
		animator.SetInteger( "qCode", 10 );

	}

	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
	}

}
