// Stand-in for the Oculus platform SDK (the sign-in and entitlement service) and OVR: no device or
// service can be had here. The platform always refuses: every answer is an error. The headset's
// pose and the input focus events are the host's to set and raise.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Oculus.Platform.Models
{
	public class Error
	{
		public string Message;
	}
}

namespace Oculus.Platform
{
	public class Message
	{
		public delegate void Callback(Message message);

		public Models.Error error;

		public bool IsError => error != null;
	}

	public class Request
	{
		internal static readonly List<Request> pending = new List<Request>();
		internal Message.Callback callback;

		public Request OnComplete(Message.Callback callback)
		{
			this.callback = callback;
			pending.Add(this);
			return this;
		}
	}

	public static class Core
	{
		/// <summary>Starts what delivers the answers, once a frame.</summary>
		public static void AsyncInitialize()
		{
			new GameObject("Oculus.Platform.CallbackRunner", typeof(CallbackRunner));
		}
	}

	public static class Entitlements
	{
		public static Request IsUserEntitledToApplication()
		{
			return new Request();
		}
	}

	/// <summary>Answers each pending request; the stand-in refuses every one.</summary>
	public class CallbackRunner : MonoBehaviour
	{
		void Update()
		{
			Request[] answered = Request.pending.ToArray();
			Request.pending.Clear();
			foreach (Request r in answered) {
				r.callback(new Message { error = new Models.Error { Message = "This stand-in has no platform service." } });
			}
		}
	}
}

public struct OVRPose
{
	public Vector3 position;
}

public class OVRTracker
{
	/// <summary>The headset's pose, set by the host.</summary>
	public OVRPose headPose;

	public OVRPose GetPose(int index) => headPose;
}

public static class OVRManager
{
	public static OVRTracker tracker = new OVRTracker();

	public static event Action InputFocusAcquired;
	public static event Action InputFocusLost;

	/// <summary>The host reports that the app gained or lost the input focus.</summary>
	public static void SetInputFocus(bool hasFocus)
	{
		(hasFocus ? InputFocusAcquired : InputFocusLost)?.Invoke();
	}
}

public class OVRRaycaster : GraphicRaycaster
{
	public GameObject pointer;
}
