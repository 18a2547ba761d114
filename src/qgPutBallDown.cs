using UnityEngine;

public class qgPutBallDown : StateMachineBehaviour
{
	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		animator.SetFloat( "holdTimeLeft", .8f );
	}

	// OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
	override public void OnStateUpdate( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		animator.SetFloat( "holdTimeLeft", animator.GetFloat( "holdTimeLeft" ) - Time.deltaTime );
		// sit is set once 0.8 seconds have passed, and it stays set on every later frame.
		if ( animator.GetFloat( "holdTimeLeft" ) < 0 )
		{
			animator.SetBool( "sit", true );
		}
	}

	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		// Leaving moves sCode up by one, so 5 becomes 6, whatever path exits.
		animator.SetInteger( "sCode", animator.GetInteger( "sCode" ) + 1 );

	}

}
