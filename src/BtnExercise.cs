using UnityEngine;
using System;
using UnityEngine.UI;


[Serializable]
public class BtnExercise : MonoBehaviour {
	public static Button myButton;

	public virtual void Start () {
		myButton = (Button) this.GetComponent("Button");
		myButton.onClick.AddListener(pushButton);  //call pushButton on click
	}

	public virtual void Update () {
	}

	public static void pushButton() {
		ImageMenu.hideAll();
		//timer: 121 seconds when value=10, 988 more seconds when value=1
		BtnMenu.totalSecs = 121f + (10-SliderScript.myValue)*1f/9f*988;
		// totalSecs must be set before the timer starts, because the countdown reads it every
		// frame.
		BtnMenu.startTimer();

		ddMode.myDropdown.value = 2;
		ddMode.valueChanged(0);
	}
}
