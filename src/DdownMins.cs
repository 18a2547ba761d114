/*
 * Maps the minutes dropdown to the countdown length in BtnMenu.totalSecs, with entries 0 to 5
 * giving 60, 300, 450, 600, 900 and 1200 seconds.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class DdownMins : MonoBehaviour {
	public static int      value;
	public static Dropdown myDropdown;

	public virtual void Start () {
		myDropdown = (Dropdown) this.GetComponent("Dropdown");
		myDropdown.onValueChanged.AddListener(valueChanged);  //call valueChanged
		myDropdown.value = 1;
		valueChanged(1);
	}

	public virtual void Update () {
	}

	/// <summary>
	/// The argument is ignored and the dropdown's current value is read instead; any other index
	/// leaves totalSecs unchanged.
	/// </summary>
	public static void valueChanged(int index) {
		value = myDropdown.value;
		switch (value) {
			case 0:
				BtnMenu.totalSecs = 60f;
				break;
			case 1:
				BtnMenu.totalSecs = 300f;
				break;
			case 2:
				BtnMenu.totalSecs = 450f;
				break;
			case 3:
				BtnMenu.totalSecs = 600f;
				break;
			case 4:
				BtnMenu.totalSecs = 900f;
				break;
			case 5:
				BtnMenu.totalSecs = 1200f;
				break;
		}
	}  //valueChanged()
}
