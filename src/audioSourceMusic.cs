/*
 * Plays background music from seven clips loaded from Resources, changing clip every 70 seconds
 * while musicOn is set. Static members let other scripts set the volume and start music without a
 * reference.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class audioSourceMusic : MonoBehaviour
{
	public static AudioSource myAudioSource;
	public static AudioClip[] myEnvSound;
	public static int soundIx = 0;
	public static bool musicOn = true;
	public static float musicTime = 0f;
	public static float volMax = 0.2f;
	public static Toggle myToggle;

	public virtual void Start()
	{
		myAudioSource = (AudioSource) GetComponent("AudioSource");
		// startMusic indexes this array, so it must be filled before startMusic runs.
		myEnvSound = new AudioClip[] {Resources.Load("jg01") as AudioClip, Resources.Load("jg02") as AudioClip, Resources.Load("jg03") as AudioClip, Resources.Load("jg04") as AudioClip, Resources.Load("jg05") as AudioClip, Resources.Load("jg06") as AudioClip, Resources.Load("jg07") as AudioClip};
	}

	public virtual void Update()
	{
		// fixedUnscaledTime ignores timeScale, so a paused game still changes clips.
		if (musicOn && Time.fixedUnscaledTime - musicTime > 70f)
		{
			startMusic();
		}
	}

	public static void setVolumeIntro()
	{
		myAudioSource.volume = 0.035f;
	}

	public static void setVolumeNormal()
	{
		myAudioSource.volume = 0.17f;
	}

	public static void startMusic()
	{
		Debug.Log("START MUSIC @ musicTime =" + musicTime);
		musicTime = Time.fixedUnscaledTime;
		myAudioSource.Stop();
		myAudioSource.PlayOneShot(myEnvSound[soundIx], 1f);
		// Skips ahead 1 to 3 clips and wraps to 0 past the last index, e.g. 5 + 3 = 8 becomes 0.
		soundIx = soundIx + UnityEngine.Random.Range(1, 4);
		if (soundIx > 6)
		{
			soundIx = 0;
		}
	}
}
