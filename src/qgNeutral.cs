/*
 * Each entry of this animator state advances an index kept in the "sCIdx" parameter through a code
 * list and publishes that code as "sCode".
 */
using UnityEngine;

public class qgNeutral : StateMachineBehaviour
{
	private int[] sCodeArr = { 111, 444, 11, 211, 100, 102, 122, 120, 131, 0 };
	public int sCIdx;


	public override void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		sCIdx = animator.GetInteger( "sCIdx" );
		sCIdx++;
		animator.SetInteger( "sCode", sCodeArr[ sCIdx ] );
		animator.SetFloat( "holdTimeLeft", 2 );

		if ( sCodeArr[ sCIdx ] == 0 )
		{
			animator.SetInteger( "qCode", animator.GetInteger( "qCode" ) + 1 );
			// Rewinding to -1 makes the next entry start again at 111, and the exit callback
			// writes this back as well.
			sCIdx = -1;
			animator.SetInteger( "sCIdx", -1 );
		}
	}

	public override void OnStateUpdate( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
	}

	public override void OnStateExit( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		animator.SetInteger( "sCIdx", sCIdx );
	}
}
