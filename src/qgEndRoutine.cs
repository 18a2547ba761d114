/*
 * Entering sets qCode 200, which VectorChange.Update answers by clearing the explanation text and
 * opening the menu.
 */
using UnityEngine;

public class qgEndRoutine : StateMachineBehaviour
{
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetInteger("qCode", 200);
	}
}
