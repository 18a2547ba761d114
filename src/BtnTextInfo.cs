/*
 * On click, shows the scrolling text view through ImageMenu; the button is also kept in a static
 * field for other code.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


[Serializable]
public class BtnTextInfo : MonoBehaviour {
	public static Button myButton;

	public virtual void Start () {
		myButton = (Button) this.GetComponent("Button");
		myButton.onClick.AddListener(pushButton);  //call pushButton on click
	}

	public virtual void Update () {
	}

	public static void pushButton() {
		ImageMenu.showScrollView();
	}
}
