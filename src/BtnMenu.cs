/*
 * Runs the session countdown shown on the Menu button and returns the app to its menu. startTimer
 * records a start time, and while doingTimer is set Update rewrites the label each frame from
 * totalSecs, which other classes set before starting. When time runs out the app either quits or
 * calls pushButton, which stops the timer and intro, resets the scene and shows all menus.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class BtnMenu : MonoBehaviour {
	public static Button myButton;
	public static Text   myText;

	public static bool doingTimer;
	public static float timeStarted;
	public static float totalSecs;
	public static bool  quitWhenDone;

	public static float  hoursLeft;
	public static float  secsLeft;
	public static float  minLeft;
	public static float  minLeftThisHour;
	public static int    secsLeftThisMin;

	public virtual void Start () {
		myButton = (Button) this.GetComponent("Button");
		myButton.onClick.AddListener(pushButton);  //call pushButton on click

		myText = (Text)transform.gameObject.GetComponentInChildren(typeof(Text));
		myText.text = "Menu";
	}

	public virtual void Update () {
		if (doingTimer) {
			changeLabelTimer();
		}
	}

	public static void pushButton() {
		endTimer();

		if (togOptions.myToggle.isOn) {
			togOptions.myToggle.isOn = !togOptions.myToggle.isOn;
		}

		AudioSourceIntro.stopClip();
	
		VecChangeSphere.theGround.SetActive(true); //show ground

		VecChangeSphere.restart();
		VectorChange.shouldRender = false;
		ddMode.myDropdown.value = 1;
		ddMode.valueChanged(0);
		ImageMenu.showAll();
	}

	public static void changeLabelTimer() {
		// Remaining time is measured in unscaled time, so changing Time.timeScale does not stretch
		// the countdown.
		secsLeft = totalSecs - (Time.fixedUnscaledTime - timeStarted);
		if (secsLeft <= 0) {
			// With the mode dropdown on its third entry, the timer stays at or below zero and
			// takes no action.
			if (ddMode.myDropdown.value == 2) {
				return;				
			}
			if (quitWhenDone) {
				Application.Quit();
				return;
			}

			pushButton();
			return;
		}
		// Splits the remaining seconds into parts, e.g. 3725.4 gives 1 hour, 2 minutes and 5
		// seconds, shown as 1:02:05.
		hoursLeft       = Mathf.Floor(secsLeft/3600);
		minLeftThisHour = Mathf.Floor((secsLeft - hoursLeft*3600)/60);
		secsLeftThisMin = (int) (secsLeft - hoursLeft*3600 - minLeftThisHour*60);
		if (hoursLeft > 0) {
			myText.text = hoursLeft + ":" 
						+ ((minLeftThisHour<10) ? "0" : "") 
				        + minLeftThisHour + ":" 
				        + ((secsLeftThisMin<10) ? "0" : "") 
				        + secsLeftThisMin;
		}
		else {
			myText.text = minLeftThisHour + ":" 
				        + ((secsLeftThisMin<10) ? "0" : "") 
				        + secsLeftThisMin;
		}
	}  //changeLabelTimer

	public static void startTimer() {
		doingTimer   = true;
		timeStarted  = Time.fixedUnscaledTime;
	}
	public static void endTimer() {
		doingTimer  = false;
		myText.text = "Menu";
	}
}
