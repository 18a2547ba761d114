/*
 * Asks the Oculus Platform at startup whether the current user owns this app, and quits the
 * application if that check comes back as an error.
 */
using UnityEngine;
using UnityEngine.UI;

public class AppEntitlementScript : MonoBehaviour
{
	void Awake ()
	{
		Oculus.Platform.Core.AsyncInitialize();
		Oculus.Platform.Entitlements.IsUserEntitledToApplication().OnComplete(EntitlementCallback);
	}

	void EntitlementCallback (Oculus.Platform.Message msg)
	{
		if (msg.IsError) { 
			UnityEngine.Debug.LogError("You are NOT entitled to use this app.");
			Application.Quit();
		}
		else {
			UnityEngine.Debug.Log("You are entitled to use this app.");
		}
	}
}
