/*
 * While this animator state runs, "userHold" counts down from 1 by frame time; entering clears
 * "neutralState", and exiting sets it back and zeroes "sCode".
 */
using UnityEngine;

public class qgHoldGame : StateMachineBehaviour
{
	public override void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		Debug.Log( "enter qgHoldGame" );
		animator.SetBool( "neutralState", false );
		animator.SetFloat( "userHold", 1 );
	}

	public override void OnStateUpdate( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		// Reaches 0 about one second after entry.
		animator.SetFloat( "userHold", animator.GetFloat( "userHold" ) - Time.deltaTime );
	}

	public override void OnStateExit( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		animator.SetInteger( "sCode", 0 );
		animator.SetBool( "neutralState", true );
	}
}
