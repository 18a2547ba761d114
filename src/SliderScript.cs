using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// The speed slider, 1 to 10: Time.timeScale is a tenth of its value while TogPause plays, else 0.
/// </summary>
[Serializable]
public class SliderScript : MonoBehaviour {
	public static float  myValue;
	public static float  startValue;
	public static Slider mySlider;

	public virtual void Start () {
		mySlider   = (Slider) this.GetComponent("Slider");
		startValue = mySlider.value;
		myValue    = mySlider.value;
		mySlider.onValueChanged.AddListener(valueChange);  //call valueChange
	}

	public virtual void Update () {
	}

	/// <summary>
	/// The argument is ignored and the slider's value is read instead.
	/// </summary>
	public static void valueChange(float value) {
		myValue = mySlider.value;
		changePause();
	}

	public static void changePause() {
		if (TogPause.myIsOn) {
			Time.timeScale = myValue/10f;
		}
		else {
			Time.timeScale = 0f;
		}
	}

	public static void restart() {
		mySlider.value = startValue;
		valueChange(0f);
	}
}
