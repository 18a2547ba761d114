/*
 * Runs a 0.7-second countdown in "holdTimeLeft" after clearing "startRoutine" on entry.
 */
using UnityEngine;

public class qgPickUpBall : StateMachineBehaviour
{
	public override void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		animator.SetBool( "startRoutine", false );
		animator.SetFloat( "holdTimeLeft", .7f );
	}

	public override void OnStateUpdate( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		animator.SetFloat( "holdTimeLeft", animator.GetFloat( "holdTimeLeft" ) - Time.deltaTime );
		// Once the countdown is negative, these writes repeat every frame until the state is left,
		// so "qCode" 3, "sCode" 1000 and "sit" false stay set.
		if ( animator.GetFloat( "holdTimeLeft" ) < 0 )
		{
			animator.SetInteger( "qCode", 3 );
			animator.SetInteger( "sCode", 1000 );
			animator.SetBool( "sit", false );
		}
	}
}
