using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Chooses whether the app returns to the menu or quits when the timer ends.
/// </summary>
[Serializable]
public class DdownMenuOrQuit : MonoBehaviour {
	public static int      value;
	public static Dropdown myDropdown;

	public virtual void Start () {
		myDropdown = (Dropdown) this.GetComponent("Dropdown");
		myDropdown.onValueChanged.AddListener(valueChanged);  //call valueChanged
		myDropdown.value = 0;
		valueChanged(0);
	}

	public virtual void Update () {
	}

	/// <summary>
	/// The argument is ignored and the dropdown value is read instead. Values other than 0 and 1
	/// leave quitWhenDone unchanged.
	/// </summary>
	public static void valueChanged(int index) {
		value = myDropdown.value;
		switch (value) {
			case 0: //back to menu when timer ends
				BtnMenu.quitWhenDone = false;
				break;
			case 1: //quit when timer ends
				BtnMenu.quitWhenDone = true;
				break;
		}
	}  //valueChanged()
}
