/*
 * Entering this animator state logs it and sets "qCode" to 101.
 */
using UnityEngine;

public class qgStartGame : StateMachineBehaviour
{
	override public void OnStateEnter( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		Debug.Log( "enter qgStartGame" );
		animator.SetInteger( "qCode", 101 );
	}
}
