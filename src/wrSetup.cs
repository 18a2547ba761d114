using UnityEngine;

public class wrSetup : StateMachineBehaviour
{
	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		// -1 makes the next wrNeu entry start at its first code.
		animator.SetInteger( "sCIdx", -1 );
		animator.SetInteger( "sCode", -2 );
		animator.SetInteger( "qCode", 3 );
	}
}
