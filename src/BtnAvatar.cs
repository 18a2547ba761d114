using UnityEngine;
using System;
using UnityEngine.UI;


/// <summary>
/// Sends clicks on this button to ImageMenu.showAvatarSelect.
/// </summary>
[Serializable]
public class BtnAvatar : MonoBehaviour {
	public static Button myButton;

	public virtual void Start () {
		myButton = (Button) this.GetComponent("Button");
		myButton.onClick.AddListener(pushButton);  //call pushButton on click
	}

	public virtual void Update () {
	}

	public static void pushButton() {
		ImageMenu.showAvatarSelect();
	}
}
