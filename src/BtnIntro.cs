/*
 * On click, hides every menu panel through ImageMenu.hideAll, then starts the narrated intro,
 * which resets the scene before playing.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


[Serializable]
public class BtnIntro : MonoBehaviour {
	public static Button myButton;

	public virtual void Start () {
		myButton = (Button) this.GetComponent("Button");
		myButton.onClick.AddListener(pushButton);  //call pushButton on click
	}

	public virtual void Update () {
	}

	public static void pushButton() {
		ImageMenu.hideAll();
		AudioSourceIntro.startClip();
	}
}
