/*
 * Moves to the next posture by adding 1 to the animator's sCode when the state is left.
 */
using UnityEngine;

public class qgBall : StateMachineBehaviour
{
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetInteger("sCode", animator.GetInteger("sCode") + 1);
	}
}
