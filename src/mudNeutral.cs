using UnityEngine;

public class mudNeutral : StateMachineBehaviour
{
	private int[] sCodeArr = new int[] {(int) 1, (int) 2, (int) 3, (int) 4, (int) 5, (int) 6, (int) 7, (int) 8};
	private int sCIdx;

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		sCIdx = animator.GetInteger("sCIdx");
		// sCIdx starts at -1, so the first entry shows step 1; the sCIdx at the end resets the
		// cycle.
		sCIdx++;
		animator.SetInteger("sCode", (int) sCodeArr[(int) sCIdx]);
		animator.SetFloat("holdTimeLeft", (float) 2f);
		Debug.Log("mudra sCIdx=" + sCIdx + " sCode=" + animator.GetInteger("sCode") + " holdTimeLeft=" + animator.GetFloat("holdTimeLeft"));
		if ((int) sCodeArr[(int) sCIdx] == 8)
		{
			animator.SetInteger("qCode", (int) 0);
			sCIdx = (int) -1;
			animator.SetInteger("sCIdx", -1);
		}
	}

	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetInteger("sCIdx", (int) sCIdx);
	}
}
