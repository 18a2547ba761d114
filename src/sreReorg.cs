using UnityEngine;

public class sreReorg : StateMachineBehaviour
{
	//OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		// Leaving this state always resets reorg to false.
		animator.SetBool( "reorg", false );
	}
}
