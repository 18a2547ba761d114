/*
 * On click, hides all menu panels and flips the options toggle, so repeated clicks alternately
 * open and close the options.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


[Serializable]
public class BtnOptions : MonoBehaviour {
	public static Button myButton;

	public virtual void Start () {
		myButton = (Button) this.GetComponent("Button");
		myButton.onClick.AddListener(pushButton);  //call pushButton on click
	}

	public virtual void Update () {
	}

	public static void pushButton() {
		ImageMenu.hideAll();
		togOptions.myToggle.isOn = !togOptions.myToggle.isOn;
	}
}
