/*
 * Each entry advances the index held in "sCIdx" through a code list and publishes the code as
 * "sCode"; the list's final 0 marks the end of a round.
 */
using UnityEngine;

public class qgNeutralStand : StateMachineBehaviour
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
			// Example: a "qCode" of 1 becomes 2 here and is then replaced by 200; any other value
			// just keeps the increment.
			if ( animator.GetInteger( "qCode" ) == 2 )
				animator.SetInteger( "qCode", 200 );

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
