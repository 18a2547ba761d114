using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Plays the movie on this raw image from the start until StopMovie stops it.
/// </summary>
[Serializable]
public class RawImageMovie : MonoBehaviour {
	public static RawImage    r;
	public static VideoPlayer myPlayer;

	public virtual void Start () {
		r        = (RawImage) this.GetComponent("RawImage");
		myPlayer = (VideoPlayer) this.GetComponent("VideoPlayer");
		myPlayer.Play();
	}

	public virtual void Update () {
	}

	public static void stopMyMovie() {
		myPlayer.Stop();
		r.gameObject.SetActive(false);
	}
}
