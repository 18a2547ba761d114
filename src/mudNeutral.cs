/*
 * Advances a fixed sequence of sCodes 1 to 8 on each entry to the neutral state, each with a
 * 2-second hold. Reaching 8 sets qCode 0 and sCIdx -1, which VectorChange treats as idle.
 */
using UnityEngine;

public class mudNeutral : StateMachineBehaviour
{
	private int[] sCodeArr = new int[] {1, 2, 3, 4, 5, 6, 7, 8};
	private int sCIdx;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// The index lives in the animator between entries; -1 steps to 0 and gives sCode 1.
		sCIdx = animator.GetInteger("sCIdx");
		sCIdx++;
		animator.SetInteger("sCode", sCodeArr[sCIdx]);
		animator.SetFloat("holdTimeLeft", 2f);
		Debug.Log("mudra sCIdx=" + sCIdx + " sCode=" + animator.GetInteger("sCode") + " holdTimeLeft=" + animator.GetFloat("holdTimeLeft"));
		if (sCodeArr[sCIdx] == 8)
		{
			animator.SetInteger("qCode", 0);
			sCIdx = -1;
			animator.SetInteger("sCIdx", -1);
		}
	}

	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// Stores the index back, including the -1 set when the sequence ended.
		animator.SetInteger("sCIdx", sCIdx);
	}
}
