using UnityEngine;

public class SreNext : StateMachineBehaviour
{
	//OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		// Each exit from this state raises sreCode by one.
		animator.SetInteger( "sreCode", animator.GetInteger( "sreCode" ) + 1 );
	}
}
