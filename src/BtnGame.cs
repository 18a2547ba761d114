/*
 * Registers a click handler on this object's Button; the handler's body is empty, so a click
 * changes nothing.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


[Serializable]
public class BtnGame : MonoBehaviour {
	public static Button myButton;

	public virtual void Start () {
		myButton = (Button) this.GetComponent("Button");
		myButton.onClick.AddListener(pushButton);  //call pushButton on click
	}

	public virtual void Update () {
	}

	public static void pushButton() {
	}
}
