using UnityEngine;

public class qgStandUp : StateMachineBehaviour
{
	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		animator.SetFloat( "holdTimeLeft", .7f );
	}

	override public void OnStateUpdate( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		animator.SetFloat( "holdTimeLeft", animator.GetFloat( "holdTimeLeft" ) - Time.deltaTime );
		// sit is cleared once the 0.7-second timer runs out, and it is rewritten on every later
		// frame.
		if ( animator.GetFloat( "holdTimeLeft" ) < 0 )
			animator.SetBool( "sit", false );
	}
}
