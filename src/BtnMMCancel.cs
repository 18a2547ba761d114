/*
 * On click, does exactly what the main Menu button does: ends the timer, stops the intro and
 * returns to the full menu.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


[Serializable]
public class BtnMMCancel : MonoBehaviour {
	public static Button myButton;

	public virtual void Start () {
		myButton = (Button) this.GetComponent("Button");
		myButton.onClick.AddListener(pushButton);  //call pushButton on click
	}

	public virtual void Update () {
	}

	public static void pushButton() {
		BtnMenu.pushButton();
	}
}
