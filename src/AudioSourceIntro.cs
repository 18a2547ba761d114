/*
 * Plays a narrated intro clip and drives the avatar's Animator in step with it. startClip resets
 * the scene and sets clipStartTime, which arms Update. Update reads the playback position and, by
 * time window, sets the userHold float or the sCode integer on Default0Change.anim. Past 100
 * seconds it stops the clip and returns to the menu through BtnMenu.pushButton.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Oculus.Platform;
using Oculus.Platform.Models;

[Serializable]
public class AudioSourceIntro : MonoBehaviour {

	public static AudioSource myAudioSource;
	public static AudioClip myClip;
	public static AudioClip myClip2;
	
	public static float volMax = 1f;

	/// <summary>
	/// At -1 or below, Update returns at once; startClip stores a real time here and stopClip puts
	/// it back to -1.
	/// </summary>
	public static float clipStartTime = -1f;
	public static float   clipMaxTime = 102f;
	public static float  clip2MaxTime = 102f;
	public static float         tElapsed = 0f; //time since clip played
	public static float     tElapsedPlay = 0f; //time since clip played

	public static bool   showingIntro = true;
	public static int             moveSaid = 0;

	public virtual void Start () {
		myAudioSource = (AudioSource) this.GetComponent("AudioSource");
		myClip  = Resources.Load("textRead")  as AudioClip;
		myClip2 = Resources.Load("textRead2") as AudioClip;
	}

	public virtual void Update () {
		if (clipStartTime <= -1) {
			return;  //not time yet to start playing
		}

		// Position comes from the sample counter divided by the clip's sample rate, e.g. 441000
		// samples at 44100 Hz gives 10 seconds.
		tElapsedPlay = (float)myAudioSource.timeSamples / myClip.frequency;
		tElapsed     = tElapsedPlay;
		if (tElapsed >= clipMaxTime) {//102
			return;  //not playing any more
		}

		  
		// Windows are tested from latest to earliest, so only the first whose start has passed
		// acts; e.g. at 50 seconds the 49.1 branch sets the neutral posture, and before 7.2
		// seconds nothing happens.
		if (tElapsed > 100f) { //no!
			stopClip();
			BtnMenu.pushButton();
		}
		else if (tElapsed > 98f) {
			neutralPosture();
		}
		else if (tElapsed > 93.4f) { //you
			youMovement();
			Default0Change.anim.SetFloat("userHold", 4f);
		}
		else if (tElapsed > 90.4f) { //neutral
			neutralPosture();
		}
		else if (tElapsed > 80.1f) { //earth
			earthMovement();
		}
		else if (tElapsed > 77.1f) { //neutral
			neutralPosture();
		}
		else if (tElapsed > 66.2f) { //fire
			fireMovement();
		}
		else if (tElapsed > 63.2f) { //neutral
			neutralPosture();
		}		
		else if (tElapsed > 52.1f) { //wind
			windMovement();
		}
		else if (tElapsed > 49.1f) { //neutral
			neutralPosture();
		}
		else if (tElapsed > 38f) { //water
			waterMovement();
		}
		else if (tElapsed > 35f) { //neutral
			neutralPosture();
		}
		else if (tElapsed > 28.7f) { //right
			rightMovement();
		}
		else if (tElapsed > 26.7f) { //neutral
			neutralPosture();
		}
		else if (tElapsed > 23.7f) { //left
			leftMovement();
		}
		else if (tElapsed > 22.1f) { //neutral
			neutralPosture();
		}
		else if (tElapsed > 18.3f) { //environment
			envMovement();
		}
		else if (tElapsed > 17.3f) { //neutral
			neutralPosture();
		}
		else if (tElapsed > 7.2f) { //self
			selfMovement();
		}
	}  //Update()

	public static void neutralPosture() {
		Default0Change.anim.SetFloat("userHold", -1f);
	}

	/// <summary>
	/// Each movement writes its sCode only when moveSaid differs, then records it, so later frames
	/// inside one window do not resend it.
	/// </summary>
	public static void youMovement() { //131
		if (moveSaid == 131) { return; }
		Default0Change.anim.SetInteger("sCode", 131);
		moveSaid =           131;
	}

	public static void earthMovement() { //120
		if (moveSaid == 120) { return; }
		Default0Change.anim.SetInteger("sCode", 120);
		moveSaid =           120;
	}

	public static void fireMovement() { //122
		if (moveSaid == 122) { return; }
		Default0Change.anim.SetInteger("sCode", 122);
		moveSaid =           122;
	}
	
	public static void windMovement() { //102
		if (moveSaid == 102) { return; }
		Default0Change.anim.SetInteger("sCode", 102);
		moveSaid =           102;
	}

	public static void waterMovement() { //100
		if (moveSaid == 100) { return; }
		Default0Change.anim.SetInteger("sCode", 100);
		moveSaid =           100;
	}

	public static void leftMovement() { //11
		if (moveSaid == 11) { return; }
		Default0Change.anim.SetInteger("sCode", 11); //11
		moveSaid =           11;
	}
	public static void rightMovement() { //211
		if (moveSaid == 211) { return; }
		Default0Change.anim.SetInteger("sCode", 211);
		moveSaid =          211;
	}
	
	public static void selfMovement() { //111
		if (moveSaid == 111) { return; }
		Default0Change.anim.SetInteger("sCode", 111);
		moveSaid =          111;
	}
	
	public static void envMovement() { //444
		if (moveSaid == 444) { return; }
		Default0Change.anim.SetInteger("sCode", 444);
		moveSaid =          444;
	}

	public static void setVolumeIntro() {
		myAudioSource.volume = 1.5f;
	}

	public static void startClip() {
		VecChangeSphere.theGround.SetActive(true);

		Debug.Log("*******************");
		VecChangeSphere.restart();
		ImageMenu.setEitherAvatar();

		VectorChange.shouldRender = false;
		ddMode.myDropdown.value = 1;
		ddMode.valueChanged(0);
		SliderScript.restart();

		Debug.Log("*******************");
		showingIntro = true;
		myAudioSource.Stop();
		myAudioSource.clip = myClip;
		// With voice off the clip still plays at volume 0, so the timed movements still run
		// without narration.
		if (TogVoice.myToggle.isOn) {
			myAudioSource.volume = 2f;
			audioSourceMusic.setVolumeIntro();
		}
		else {
			myAudioSource.volume = 0f;
		}
		myAudioSource.Play();
		clipStartTime = Time.fixedUnscaledTime;

		tElapsed     = 0f; //time since clip played
		tElapsedPlay = 0f;
	}

	/// <summary>
	/// Puts the avatar in neutral, restores the music volume and disarms Update; moveSaid is kept,
	/// so a movement equal to the last one sent is not written again.
	/// </summary>
	public static void stopClip() {
		neutralPosture();
		showingIntro = false;
		audioSourceMusic.setVolumeNormal();
		myAudioSource.Stop();
		clipStartTime = -1f;
	}
}
