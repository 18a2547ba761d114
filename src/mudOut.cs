/*
 * Leaving this state sets qCode 0 and sCIdx -1, the idle pair VectorChange.Update checks for.
 */
using UnityEngine;

public class mudOut : StateMachineBehaviour
{
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetInteger("qCode", 0);
		animator.SetInteger("sCIdx", -1);
	}
}
