/*
 * Shows or hides a subject dropdown together with its explanation label, and refreshes the
 * explanation whenever the selection changes. Both stay visible only when the options toggle is on
 * and the mode dropdown is not on its first entry; restart returns the selection to entry 0.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class DropdownScript : MonoBehaviour {
	public static int      value;
	public static Dropdown myDropdown;
	public static GameObject myTextLabel;

	public virtual void Start () {
		myDropdown = (Dropdown) this.GetComponent("Dropdown");
		value      = myDropdown.value;
		myDropdown.onValueChanged.AddListener(valueChanged);  //call valueChanged
		myTextLabel = GameObject.Find("txtExplainSubj");
	}

	public virtual void Update () {
	}

	public static void restart() {
		myDropdown.value = 0;
		valueChanged();
	}

	public static void valueChanged(int n=0) {
		value = myDropdown.value;
		Explain.ChangeExplanation();  //handle the two together
		if (togOptions.myIsOn && ddMode.value != 0) { //show
			myTextLabel.SetActive(true);
			myDropdown.gameObject.SetActive(true);
		}
		else { //hide
			myTextLabel.SetActive(false);
			myDropdown.gameObject.SetActive(false);
		}
	}  //valueChanged()
}
