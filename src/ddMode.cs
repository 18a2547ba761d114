/*
 * Tracks the mode dropdown and, on each change, resets voice, game state and animator for that
 * mode; VectorChange reads value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ddMode : MonoBehaviour
{
	public static int value;
	public static Dropdown myDropdown;

	public virtual void Start()
	{
		myDropdown = (Dropdown) GetComponent("Dropdown");
		myDropdown.onValueChanged.AddListener(valueChanged);
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Dropdown listener, also called directly; n is ignored and the dropdown's own value is read.
	/// </summary>
	public static void valueChanged(int n = 0)
	{
		value = myDropdown.value;
		setUpThisMode();
	}

	public static void setUpThisMode()
	{
		Debug.Log("ddMode setUpThisMode " + value);
		Rules.valueChanged();
		DropdownScript.valueChanged(0);
		SliderScript.valueChange(0f);
		if (Explain.myVoiceSource.isPlaying)
		{
			Explain.myVoiceSource.Stop();
		}
		// Marking both lines as said suppresses pending voice lines until a new target clears
		// them.
		VectorChange.saidRelax = true;
		VectorChange.saidYang = true;
		// Modes 0 and 1 start with qCode 100; mode 2 starts the routine with qCode 2.
		if (value == 0)
		{
			Default0Change.anim.SetInteger("qCode", 100);
		}
		else
		{
			if (value == 1)
			{
				Default0Change.anim.SetInteger("qCode", 100);
			}
			else
			{
				if (value == 2)
				{
					Default0Change.anim.SetInteger("qCode", 2);
					Default0Change.anim.SetBool("startRoutine", true);
				}
			}
		}
		// Clear posture, hold timers and score so the new mode starts fresh.
		Default0Change.anim.SetInteger("sCode", 0);
		Default0Change.anim.SetBool("sit", false);
		Default0Change.anim.SetFloat("holdTimeLeft", -1f);
		Default0Change.anim.SetFloat("userHold", -1f);
		VectorChange.score = 0;
	}
}
