/*
 * Clears neutralState on entry, so VectorChange resets the user code the next time neutral is
 * entered.
 */
using UnityEngine;

public class qgGamePreMetal : StateMachineBehaviour
{
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool("neutralState", false);
	}
}
