/*
 * Confirms the chosen session length: hides the menus, copies the minutes dropdown into
 * BtnMenu.totalSecs, starts the countdown and sets the mode dropdown to its second entry.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


[Serializable]
public class BtnMMOk : MonoBehaviour {
	public static Button myButton;

	public virtual void Start () {
		myButton = (Button) this.GetComponent("Button");
		myButton.onClick.AddListener(pushButton);  //call pushButton on click
	}

	public virtual void Update () {
	}

	public static void pushButton() {
		ImageMenu.hideAll();
		DdownMins.valueChanged(0);
		BtnMenu.startTimer();

		ddMode.myDropdown.value = 1;
		ddMode.valueChanged(0);

		VectorChange.postureCount = 0; //only for Dance mode
	}
}
