using UnityEngine;
using System;

public enum MyPlatform { ANDROID, IOS }

/// <summary>
/// Holds the platform that tilt input is read for, and passes options and mode changes on to the
/// explanation text.
/// </summary>
[Serializable]
public class Rules : MonoBehaviour {
	public static MyPlatform myPlatform;
	public static bool       myPlatformIsMobile;

	public virtual void Start () {
		// iPhones read their tilt axes differently; every other platform reads them as Android does.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			myPlatform = MyPlatform.IOS;
		}
		else {
			myPlatform = MyPlatform.ANDROID;
		}
		myPlatformIsMobile = Application.isMobilePlatform;
	}

	public virtual void Update () {
	}

	public static void valueChanged() {
		txtExplain.valueChanged();
	}
}
