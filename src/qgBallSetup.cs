/*
 * State hook whose entry changes nothing.
 */
using UnityEngine;

public class qgBallSetup : StateMachineBehaviour
{
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}
}
