using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Sweeps the camera rig back and forth around the origin, and keeps the canvas, light and skybox
/// in step with it.
/// </summary>
[Serializable]
public class CircleCamera : MonoBehaviour {
	public static GameObject holdCamera;
	public static GameObject myCanvas;
	public static float      camAngle = 180f;
	public static float      camAngleDeltaDeg = 15f;

	public static float      startAngle = 180f;
	public static float      distance = 5f;  //radius
	/// <summary>
	/// Overwritten from the headset pose on every moveCamera call.
	/// </summary>
	public static float      height   = 1f;  //top of sphere = Y height of Avatars' ass
	public static float      tilt     = 12f;  //makes camera look down by this angle
	public static int        minAngle = 135;
	public static int        maxAngle = 225;

	public static int        thisQCode;
	/// <summary>
	/// An animator qCode of 10 selects the mudra framing. Any other value selects the qigong
	/// framing.
	/// </summary>
	public static int        oldQCode = 10; //10 means Mudra mode at qCode=10

	public static GameObject myLight;


	// Use this for initialization
	public virtual void Start () {
		myLight          =  UnityEngine.GameObject.Find("Camera Light");
		holdCamera = UnityEngine.GameObject.Find("holdCamera");
		myCanvas   = UnityEngine.GameObject.Find("Canvas");
		qiGongParams();
		goTo180Deg();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		checkParams();
		moveCamera(camAngle);
		// While the menu is open the camera is still placed, but the angle stays where it is.
		if (ImageMenu.imageMenuOn) { return; }

		camAngle += camAngleDeltaDeg*Time.deltaTime;
		// At either limit the direction flips, and the angle takes one step the new way in the
		// same frame.
		if ((camAngle >= maxAngle) || (camAngle <= minAngle)) {
			camAngleDeltaDeg = -camAngleDeltaDeg;
			camAngle += camAngleDeltaDeg*Time.deltaTime;  //so going different direction immediately
		}
	}

	public virtual void moveCamera(float angleDeg) {
		height = OVRManager.tracker.GetPose(0).position.y;  //keep camera same height on floor based on the HMD height

		// At 180 degrees the sin term is 0 and the cos term is -1, so the rig sits at (0, height,
		// distance). With yaw 180 it faces the origin.
		holdCamera.transform.position    = new Vector3(-distance*Mathf.Sin(angleDeg*Mathf.PI/180f),
												 height,
												 -distance*Mathf.Cos(angleDeg*Mathf.PI/180f) );
		holdCamera.transform.eulerAngles = new Vector3(tilt, angleDeg, 0f);
		myLight.transform.rotation = Quaternion.Euler(0, camAngle, 0);
		myLight.transform.position = holdCamera.transform.position;

		moveCanvas();
		// The skybox turns opposite to the camera angle.
		RenderSettings.skybox.SetFloat("_Rotation", -angleDeg);
	}

	public virtual void goTo180Deg() {
		moveCamera(180f);
		camAngle = 180f;
	}

	public static void moveCanvas() {
		// The canvas sits at a third of the camera's offset, one unit higher, and is turned to
		// face the same way as the camera.
		myCanvas.transform.position = holdCamera.transform.position/3f + new Vector3(0, 1f, 0);
		myCanvas.transform.rotation = holdCamera.transform.rotation;
	}

	public virtual void checkParams() {
		thisQCode = Default0Change.anim.GetInteger("qCode");
		// Framing parameters are applied only when qCode changes, not on every frame.
		if (oldQCode != thisQCode) { //something changed, need to udpate *Params
			if (thisQCode != 10) {
				qiGongParams();
			}
			else {
				mudraParams();
			}
			oldQCode = thisQCode;
		}
	}

	public virtual void mudraParams() {
		startAngle = 180f;
		// Mudra framing restarts the sweep at 180 degrees. Qigong framing keeps the current angle.
		camAngle   = startAngle;

		distance      = 2.5f;
		height        = 1.5f;
		tilt          = 12f;

		minAngle = 140;
		maxAngle = 220;
	}

	public virtual void qiGongParams() {
		distance      = 4f;  //radius
		height        = 2f;  //top of sphere = Y height of Avatars' ass
		tilt          = 0f;  //makes camera look down by this angle

		minAngle = 5;
		maxAngle = 355;
	}
}
