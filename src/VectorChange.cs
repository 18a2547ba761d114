/*
 * Drives a posture game around one rendered marker. Each frame it reads qCode, sCode and
 * holdTimeLeft from the shared animator in Default0Change. It turns the target sCode into a marker
 * position, colour and size. In game mode it also compares the target with a code built from
 * keyboard or accelerometer input. Player codes are three digits, each 0 to 2, built by
 * getThisUserSCode and scored by gotThisUserSCode through winAPoint. Targets come from a shuffled
 * list of nine that also holds 131 and 444. Much of the state is static and is also written by
 * ddMode, which resets saidRelax, saidYang and score on a mode change.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class VectorChange : MonoBehaviour
{
	/// <summary>
	/// Cleared on the first Update, which runs the one-time UI, music and menu setup there.
	/// </summary>
	public bool firstUpdate = true;
	/// <summary>
	/// Current target posture code, read by getUnityXYZ, gotThisUserSCode and winAPoint.
	/// </summary>
	public static int sCode;
	public int thisQCode;
	public int thisSCode;
	public int sCIdx;
	/// <summary>
	/// Code built from the player's input. 111 is the neutral code: it is restored on entering
	/// neutral, and it matches targets 111 and 444.
	/// </summary>
	public static int thisUserSCode = 111;
	/// <summary>
	/// Lets the reset to 111 happen once per entry into the animator's neutral state.
	/// </summary>
	public bool newInGQNeutral = true;
	public int oldUserSCode;
	/// <summary>
	/// Keyboard axes shifted to 0..2, so 1 means released.
	/// </summary>
	public int rawX;
	public int rawY;
	public int rawZ;
	/// <summary>
	/// Last non-neutral keyboard direction held before release; 1 means none was recorded.
	/// </summary>
	public int lastNonNeutralX = 1;
	public int lastNonNeutralY = 1;
	public int lastNonNeutralZ = 1;
	/// <summary>
	/// True on mobile, where accelerometer samples are used instead of keys.
	/// </summary>
	public bool isAccelInput;
	public Vector3 accel;
	public Vector3 sumAccel;
	/// <summary>
	/// Static accumulators of absolute acceleration and of summed signs over one sampling window.
	/// </summary>
	public static Vector3 sumAbsAccel;
	public static Vector3 sumSigns;
	/// <summary>
	/// Readings gathered before evaluation. The evaluating call is one more, so a code is produced
	/// once every six calls.
	/// </summary>
	public int numSamples = 5;
	public int totSamples;
	public static int sreCode;
	public static bool sitChange;
	public bool showQi;
	/// <summary>
	/// Base position of the marker; origY and origZ switch between sitting and standing values.
	/// </summary>
	public static float origX;
	public static float origY;
	public static float origZ;
	
	/// <summary>
	/// Marker offset from the base position, set by getUnityXYZ; r is the scale factor used by
	/// growShrink.
	/// </summary>
	public float x;
	public float y;
	public float z;
	public float r = 1f;
	public int rY;
	public int rX;
	public int s;
	public string file = "";
	public string eS = "";
	public string wS = "";
	/// <summary>
	/// Copy of the animator's holdTimeLeft; midDelayTime is the point where the marker is largest.
	/// </summary>
	public static float delay;
	public static float midDelayTime;
	public static float pct;
	public static bool shouldRender;
	public static Renderer render;
	public static Vector3 myPosition;
	public static Vector3 myLocalScale;
	public static GameObject Sphere;
	public ParticleSystem partSys;
	public Color vecColor;
	public static int score;
	/// <summary>
	/// Stops the hint line once a point is won for this target.
	/// </summary>
	public bool pointWon;
	/// <summary>
	/// Once set, no further scoring, hint or relax line happens for the current target; a new
	/// target clears it.
	/// </summary>
	public static bool saidRelax;
	public static bool saidYang;
	/// <summary>
	/// Set when a point is awarded, so each target scores at most once until a new target clears
	/// it.
	/// </summary>
	public static bool compared;
	/// <summary>
	/// Index into Explain's voice-clip arrays for the current target, set per code in getUnityXYZ.
	/// </summary>
	public int alertIx;
	public GameObject modeDropDown;

	/// <summary>
	/// Caches scene objects and the renderer before doRotate needs render.material. It positions
	/// the marker for neutral code 111 and disables the renderer.
	/// </summary>
	public virtual void Start()
	{
		Debug.Log("VecChange.js Start()");
		Sphere = GameObject.Find("Sphere");
		modeDropDown = GameObject.Find("ddMode");
		sitChange = false;
		showQi = true;
		render = (Renderer) GetComponent("Renderer");
		delay = 2f;
		midDelayTime = 1f;
		sCode = 111;
		getUnityXYZ();
		origX = 0f;
		origY = 1f;
		origZ = -0.5f;
		doRotate();
		compared = true;
		// Update runs the accelerometer sampling, so at this rate a user code is evaluated about
		// three times a second.
		Application.targetFrameRate = 18;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		render.enabled = false;
	}

	public virtual void Update()
	{
		myPosition = transform.position;
		myLocalScale = transform.localScale;
		if (firstUpdate)
		{
			firstUpdate = false;
			// One-time setup: apply mode 1, start quiet music and open the menu with a random
			// avatar (Range(0, 2) gives 0 or 1).
			ddMode.myDropdown.value = 1;
			ddMode.valueChanged();
			DropdownScript.valueChanged(0);
			audioSourceMusic.setVolumeIntro();
			audioSourceMusic.startMusic();
			Default0Change.changeMesh(0);
			BtnOptions.pushButton();
			BtnMenu.pushButton();
			ImageMenu.AvatarNum = UnityEngine.Random.Range(0, 2);
			ImageMenu.setEitherAvatar();
			ImageMenu.sayLine = true;
			ImageMenu.sayMenuLine();
		}
		if (AudioSourceIntro.showingIntro || ImageMenu.imageMenuOn || togOptions.myIsOn)
		{
			return;
		}
		thisQCode = Default0Change.anim.GetInteger("qCode");
		thisSCode = Default0Change.anim.GetInteger("sCode");
		// 200 is set by qgEndRoutine when a routine finishes.
		if (thisQCode == 200)
		{
			Explain.myText.text = "";
			ExplainSD.myText.text = "";
			BtnMenu.pushButton();
			return;
		}
		// Idle pair left by mudOut and mudNeutral when a sequence ends.
		if (thisQCode == 0 && Default0Change.anim.GetInteger("sCIdx") == -1 )
		{
			return;
		}
		// Game mode with player input; mode 1 skips this and copies the target into the animator
		// below.
		if (thisQCode == 101 && ddMode.value != 1)
		{
			// Reset the user code once per neutral entry, so a code from the previous posture
			// cannot score the next one.
			if (Default0Change.anim.GetBool("neutralState") && newInGQNeutral)
			{
				newInGQNeutral = false;
				thisUserSCode = 111;
			}
			if (Default0Change.anim.GetBool("neutralState") == false)
			{
				newInGQNeutral = true;
			}
			getThisUserSCode();
			gotThisUserSCode();
		}
		// && binds tighter than ||, so this runs for sequenced postures (qCode below 2, sCode not
		// 0 or 8) and for the game.
		if (thisQCode < 2 && thisSCode != 8 && thisSCode != 0 || thisQCode == 101)
		{
			delay = Default0Change.anim.GetFloat("holdTimeLeft");
			if (delay >= 0.0f)
			{
				// Triangle profile with midDelayTime 1: delay 2 gives 0, delay 1 gives 1, delay
				// 0.5 gives 0.5.
				pct = (midDelayTime - Mathf.Abs(midDelayTime - delay)) / midDelayTime;
			}
			// In the game, Update counts holdTimeLeft down itself and puts it back to 2 once it
			// goes negative.
			if (thisQCode == 101)
			{
				if (delay >= 0.0f)
				{
					Default0Change.anim.SetFloat("holdTimeLeft", Default0Change.anim.GetFloat("holdTimeLeft") - Time.deltaTime);
				}
				else
				{
					Default0Change.anim.SetFloat("holdTimeLeft", 2f);
				}
			}
			if (thisQCode != 10)
			{
				growShrink();
			}
			// Exactly 2 only on the frame after holdTimeLeft was set to 2, because delay is read
			// before this frame's decrement. That frame starts a new target.
			if (delay == 2.0f)
			{
				sCode = Default0Change.anim.GetInteger("sCode");
				if (thisQCode == 101)
				{
					// Draw the next target, change scene rotation and skybox, and clear the
					// per-target flags so scoring and voice lines can run again.
					postureCount++;
					getRandomSCode();
					VecChangeSphere.chooseRotation();
					VecChangeSphere.changeSkybox();
					// In mode 1 the player is not compared; the target is copied into the user
					// code and the animator.
					if (ddMode.value == 1)
					{
						thisUserSCode = sCode;
						Default0Change.anim.SetInteger("sCode", thisUserSCode);
					}
					getUnityXYZ();
					Default0Change.anim.SetFloat("userHold", -1f);
					compared = false;
					Debug.Log("got random sCode.");
					pointWon = false;
					saidRelax = false;
					saidYang = false;
					if (TogVoice.myToggle.isOn)
					{
						if (ddMode.value == 0)
						{
							if (!Explain.myVoiceSource.isPlaying)
							{
								Explain.sayMF(Explain.myAlerts[alertIx], Explain.myAlertsF[alertIx]);
							}
						}
						else
						{
							if (!Explain.myVoiceSource.isPlaying)
							{
								// Range(0, 5) gives 0 to 4, one per line category. Case 1 sets
								// saidYang so the mid-hold line becomes the matching yin clip.
								switch (UnityEngine.Random.Range(0, 5))
								{
									case 0:
										Explain.sayMF(Explain.myElements[alertIx], Explain.myElementsF[alertIx]);
										break;

									case 1:
										Explain.sayMF(Explain.myYang[alertIx], Explain.myYangF[alertIx]);
										saidYang = true;
										break;

									case 2:
										Explain.sayMF(Explain.myAlerts[alertIx], Explain.myAlertsF[alertIx]);
										break;

									case 3:
										Explain.sayMF(Explain.myLowMoves[alertIx], Explain.myLowMovesF[alertIx]);
										break;

									case 4:
										Explain.sayMF(Explain.myMoveNames[alertIx], Explain.myMoveNamesF[alertIx]);
										break;
								}
							}
						}
					}
				}
				midDelayTime = 1f;
				// Base height and depth differ for sitting and standing.
				if (Default0Change.anim.GetBool("sit"))
				{
					origY = 1f;
					origZ = -0.5f;
				}
				else
				{
					origY = 1.3f;
					origZ = 0f;
				}
				if (thisQCode != 10)
				{
					shouldRender = true;
					getUnityXYZ();
					doRotate();
					return;
				}
			}
			else if (delay < midDelayTime - 0.1f && ddMode.value == 1 && !Explain.myVoiceSource.isPlaying && !saidRelax)
			{
				// Mid-hold in mode 1, once per target: a yin line follows a yang line. Otherwise a
				// teaching line plays half the time, and Range(0, 3) picks one of three.
				if (saidYang)
				{
					Explain.sayMF(Explain.myYin[alertIx], Explain.myYinF[alertIx]);
				}
				else
				{
					if (UnityEngine.Random.Range(0, 2) == 0)
					{
						int n = UnityEngine.Random.Range(0, 3);
						if (n == 0)
						{
							Explain.sayMF(Explain.myTeach[4], Explain.myTeachF[4]);
						}
						else
						{
							if (n == 1)
							{
								Explain.sayMF(Explain.myTeach[5], Explain.myTeachF[5]);
							}
							else
							{
								if (n == 2)
								{
									Explain.sayMF(Explain.myTeach[6], Explain.myTeachF[6]);
								}
							}
						}
					}
				}
				// Marks the line as said so it plays once; this also stops scoring for this
				// target.
				saidRelax = true;
				Default0Change.anim.SetFloat("userHold", -1f);
				return;
			}
		}
		else
		{
			// Any other state hides the marker and zeroes its growth.
			shouldRender = false;
			render.enabled = false;
			pct = 0f;
		}
	}

	/// <summary>
	/// Places the marker at the base position plus half its offsets. The target colour gets alpha
	/// 0, so the marker starts invisible and growShrink fades it in.
	/// </summary>
	public virtual void doRotate()
	{
		transform.position = new Vector3(origX + (x / 2f), origY + (y / 2f), origZ + (z / 2f));
		render.material.color = vecColor;
		
		Color tempColor = render.material.color;
		tempColor.a = 0f;
		render.material.color = tempColor;
	}

	/// <summary>
	/// Alpha rises to 0.7 and scale to 2·r at pct 1. For example, pct 0.5 with r 0.4 gives alpha
	/// 0.35 and scale 0.4 on each axis.
	/// </summary>
	public virtual void growShrink()
	{
		Color tempColor = render.material.color;
		tempColor.a = pct * 0.7f;
		render.material.color = tempColor;
		transform.localScale = new Vector3(pct * r, pct * r, pct * r);
		transform.localScale *= 2f;
	}

	/// <summary>
	/// Splits sCode into hundreds (x), tens (z) and units (y), shifts each from 0..2 to -1..1 and
	/// scales it; the switch then sets labels, colour, voice index and per-code nudges. For 122 the
	/// digits 1, 2, 2 give x 0, z 0.6 and y 1/2.3+0.35 ≈ 0.785. The case then moves y to ≈ 0.525
	/// and z to 0.9.
	/// </summary>
	public virtual void getUnityXYZ()
	{
		// 444 is centred with a large radius instead of being decoded.
		if (sCode == 444)
		{
			x = 0f;
			y = 0f;
			z = 0f;
			r = 3f;
		}
		else
		{
			x = Mathf.Floor((float) sCode / 100);
			z = Mathf.Floor((sCode - (100f * x)) / 10f);
			y = sCode - (100f * x) - (10f * z);
			x = x - 1;
			z = z - 1;
			y = y -1;
			r = 0.4f;
			x *= 0.75f;
			z *= 0.6f;
			y = y / 2.3f + 0.35f;
		}
		// White unless a case sets a colour. Codes with no case keep white and the previous rY,
		// rX, labels and alertIx.
		vecColor = new Color(1f, 1f, 1f);
		switch (sCode)
		{
			case 11:
				rY = -90;
				rX = 0;
				eS = "Side";
				wS = "I'm Going Left";
				vecColor = new Color(0.5f, 0.5f, 0.5f);
				alertIx = 7;
				return;
			
			case 22:
				wS = "I'm Going Front Left";
				vecColor = new Color(1f, 0.8f, 0.8f);
				alertIx = 8;
				return;
			
			case 0:
				wS = "I'm Going Back Left";
				vecColor = new Color(0.8f, 1f, 0.8f);
				alertIx = 9;
				return;
			
			case 100:
				rY = 0;
				rX = 135;
				eS = "Water";
				wS = "I'm Backing Down";
				vecColor = new Color(0f, 0.8f, 0.8f);
				alertIx = 2;
				// Backward codes move further back when standing than when sitting.
				if (Default0Change.anim.GetBool("sit"))
				{
					z -= 0.2f;
					return;
				}
				z -= 0.4f;
				return;
			
			case 101:
				rY = 180;
				rX = 0;
				eS = "Back";
				wS = "I'm Retreating";
				return;
			
			case 102:
				rY = 0;
				rX = -135;
				eS = "Wind";
				wS = "I'm Thinking About It";
				vecColor = new Color(0f, 0.8f, 0f);
				alertIx = 3;
				if (Default0Change.anim.GetBool("sit"))
				{
					z -= 0.2f;
					return;
				}
				z -= 0.75f;
				return;
			
			case 110:
				rY = 0;
				rX = 90;
				eS = "Energy Sinking";
				wS = "I'm Getting Depressed";
				return;
			
			case 111:
				rY = 0;
				rX = 90;
				eS = "Me";
				wS = "It Doesn't Bother Me";
				alertIx = 0;
				z = -0.1f;
				return;
			
			case 444:
				rY = 0;
				rX = 90;
				eS = "Smart Container";
				wS = "It Doesn't Bother Me";
				alertIx = 6;
				z = -0.1f;
				return;

			case 112:
				rY = 0;
				rX = -90;
				eS = "Energy Rising";
				wS = "I'm Up in My Head";
				return;
			
			case 120:
				rY = 0;
				rX = 45;
				eS = "Ground";
				wS = "I Know What I'm Doing";
				vecColor = new Color(0.8f, 0.8f, 0f);
				alertIx = 1;
				return;
			
			case 121:
				rY = 0;
				rX = 0;
				eS = "Front";
				wS = "I'm Going Forward";
				return;
			
			case 131:
				rY = 0;
				rX = 0;
				eS = "Front";
				wS = "I'm in Your Space";
				// Keyboard input gets yellow; accelerometer input keeps white.
				if (!isAccelInput)
				{
					vecColor = new Color(0.8f, 0.8f, 0f);
				}
				alertIx = 5;
				z = z + 1;
				y = y + 0.5f;
				return;
			
			case 122:
				rY = 0;
				rX = -45;
				eS = "Fire";
				wS = "I'm Talking to You";
				vecColor = new Color(0.8f, 0f, 0f);
				alertIx = 4;
				y -= 0.26f;
				z += 0.3f;
				return;
			
			case 211:
				rY = 90;
				rX = 0;
				eS = "Side";
				wS = "I'm Going Right";
				vecColor = new Color(0.5f, 0.5f, 0.5f);
				alertIx = 10;
				return;
			
			case 200:
				wS = "I'm Going Right Back";
				vecColor = new Color(0.8f, 1f, 0.8f);
				alertIx = 12;
				return;
			
			case 222:
				wS = "I'm Going Front Right";
				vecColor = new Color(1f, 0.8f, 0.8f);
				alertIx = 11;
				return;
			
		}
	}

	/// <summary>
	/// Pads to four integer digits and puts a space before non-negatives to align with minus signs:
	/// 12 gives " 0012", -12 gives "-0012".
	/// </summary>
	public virtual string numfmt(float x)
	{
		string s = x.ToString("0000");
		if (x >= 0f)
		{
			s = " " + s;
		}
		return s;
	}

	/// <summary>
	/// Builds the player's code as a*100 + b*10 + c, with 1 meaning neutral on each digit. Calls
	/// before numSamples add one accelerometer reading each. The next call evaluates the readings
	/// or the keyboard and clears the sums.
	/// </summary>
	public virtual void getThisUserSCode()
	{
		var a = 0;
		var b = 0;
		var c = 0;
		Vector3 sign = default(Vector3);
		if (totSamples == numSamples)
		{
			// Summed sign picks the direction and summed magnitude the strength; on iOS the y and
			// z axes are swapped and negated.
			if (Rules.myPlatform == MyPlatform.ANDROID)
			{
				sign.x = Mathf.Sign(sumSigns.x) * sumAbsAccel.x;
				sign.y = Mathf.Sign(sumSigns.y) * sumAbsAccel.y;
				sign.z = Mathf.Sign(sumSigns.z) * sumAbsAccel.z;
			}
			if (Rules.myPlatform == MyPlatform.IOS)
			{
				sign.x = Mathf.Sign(sumSigns.x) * sumAbsAccel.x;
				sign.z = -Mathf.Sign(sumSigns.y) * sumAbsAccel.y;
				sign.y = -Mathf.Sign(sumSigns.z) * sumAbsAccel.z;
			}
			a = 1;
			b = 1;
			c = 1;
			isAccelInput = Rules.myPlatformIsMobile;
			// While a direction is held, only remember it; the code is formed on release.
			if (!isAccelInput)
			{
				rawX = (int) (Input.GetAxisRaw("Horizontal") + 1f);
				rawY = (int) (Input.GetAxisRaw("Vertical") + 1f);
				if (Input.GetButton("Fire1") || Input.GetButton("Fire2"))
				{
					rawZ = 2;
				}
				else
				{
					rawZ = 0;
				}
				// Fire alone is ignored, since it is only recorded while an arrow is also held.
				if (rawX != 1 || rawY != 1)
				{
					if (rawX != 1)
					{
						lastNonNeutralX = rawX;
					}
					if (rawY != 1)
					{
						lastNonNeutralY = rawY;
					}
					if (rawZ == 2)
					{
						lastNonNeutralZ = 2;
					}
					return;
				}
				// On release, a sideways press wins: left gives 11, right 211. Otherwise up gives
				// 120 (c forced to 0), up with Fire 122, down 100, down with Fire 102.
				if (lastNonNeutralX != 1 || lastNonNeutralY != 1)
				{
					a = lastNonNeutralX;
					if (a != 1)
					{
						b = 1;
						c = 1;
					}
					else
					{
						b = lastNonNeutralY;
						c = lastNonNeutralZ;
						if (b != 1 && c == 1)
						{
							c = 0;
						}
					}
					lastNonNeutralX = 1;
					lastNonNeutralY = 1;
					lastNonNeutralZ = 1;
				}
				else
				{
					return;
				}
			}
			if (isAccelInput)
			{
				// Summed sideways tilt beyond ±1 sets a; otherwise b and c come from sign.z and
				// the field y.
				if (sign.x < -1f)
				{
					a = 0;
				}
				else
				{
					if (sign.x > 1f)
					{
						a = 2;
					}
					else
					{
						if (sign.z > 0.5f && y + 1 > 1f)
						{
							b = 2;
						}
						if (sign.z > 0.5f  && y < 0f)
						{
							b = 0;
						}
						if (sign.z < -2.5f && y + 1 > 1f)
						{
							b = 0;
						}
						if (sign.z < -2.5f  && y < 0f)
						{
							b = 2;
						}
						if (y < 0f)
						{
							c = 0;
						}
						else
						{
							if (y > 0.35)
							{
								c = 2;
							}
							else
							{
								c = 1;
							}
						}
						if (a == 1 && y == 0f && z == 0f)
						{
							if (sign.z > 0.5f)
							{
								b = 2;
								c = 2;
							}
							if (sign.z < -2.5f)
							{
								b = 0;
								c = 2;
							}
						}
					}
				}
			}
			// The code is only taken in the animator's neutral state; 120 counts as 131 when 131
			// is the target.
			if (Default0Change.anim.GetBool("neutralState"))
			{
				thisUserSCode = a * 100 + b * 10 + c;
				if (thisUserSCode == 120 && sCode == 131)
				{
					thisUserSCode = 131;
				}
			}
			sumSigns = Vector3.zero;
			sumAbsAccel = Vector3.zero;
			totSamples = 0;
		}
		else
		{
			accel = Input.acceleration;
			sumSigns.x = sumSigns.x + Mathf.Sign(accel.x);
			sumSigns.y = sumSigns.y + Mathf.Sign(accel.y);
			sumSigns.z = sumSigns.z + Mathf.Sign(accel.z);
			sumAbsAccel.x = sumAbsAccel.x + Mathf.Abs(accel.x);
			sumAbsAccel.y = sumAbsAccel.y + Mathf.Abs(accel.y);
			sumAbsAccel.z = sumAbsAccel.z + Mathf.Abs(accel.z);
			totSamples++;
		}
	}

	/// <summary>
	/// Writes the user code to the animator and awards at most one point per target. This needs
	/// delay under 0.9 and no relax line said yet. Targets 111 and 444 match user code 111. With
	/// accelerometer input, target 131 is matched by 111, and the animator gets 131. With no point
	/// by delay 0.8, a hint plays once.
	/// </summary>
	public virtual void gotThisUserSCode()
	{
		Debug.Log("VectorChange.js gotThisUserSCode() sCode=" + sCode + " thisUserSCode=" + thisUserSCode + " delay=" + delay);
		if (isAccelInput)
		{
			if (sCode == 131)
			{
				if (thisUserSCode == 111 && !compared)
				{
					Default0Change.anim.SetInteger("sCode", 131);
				}
			}
			else
			{
				Default0Change.anim.SetInteger("sCode", thisUserSCode);
			}
		}
		else
		{
			Default0Change.anim.SetInteger("sCode", thisUserSCode);
		}
		if (!saidRelax)
		{
			if (isAccelInput)
			{
				if (sCode == 131)
				{
					if (thisUserSCode == 111 && compared == false && delay < 0.9f)
					{
						winAPoint();
						compared = true;
					}
				}
				else
				{
					if (sCode == 111 || sCode == 444)
					{
						if (thisUserSCode == 111 && compared == false && delay < 0.9f)
						{
							winAPoint();
							compared = true;
						}
					}
					else
					{
						if (sCode == thisUserSCode && compared == false && delay < 0.9f)
						{
							winAPoint();
							compared = true;
						}
					}
				}
			}
			else
			{
				if (sCode == 111 || sCode == 444)
				{
					if (thisUserSCode == 111 && compared == false && delay < 0.9f)
					{
						winAPoint();
						compared = true;
					}
				}
				else
				{
					if (sCode == thisUserSCode && compared == false && delay < 0.9f)
					{
						winAPoint();
						compared = true;
					}
				}
			}
		}
		// Hint when time runs low without a point; setting saidRelax also ends scoring for this
		// target.
		if (delay < 0.8f && !Explain.myVoiceSource.isPlaying && !saidRelax && !pointWon)
		{
			if (!isAccelInput || thisUserSCode == 111)
			{
				Explain.sayMF(Explain.myTeach[2], Explain.myTeachF[2]);
			}
			else
			{
				if (Rules.myPlatform == MyPlatform.IOS)
				{
					Explain.sayMF(Explain.myTeach[8], Explain.myTeachF[8]);
				}
				else
				{
					Explain.sayMF(Explain.myTeach[3], Explain.myTeachF[3]);
				}
			}
			saidRelax = true;
			Default0Change.anim.SetFloat("userHold", -1f);
		}
	}

	/// <summary>
	/// Plays a praise line if the voice is free, always plays a note and marks the point won.
	/// Neutral targets add no score on PS4.
	/// </summary>
	public virtual void winAPoint()
	{
		if (!Explain.myVoiceSource.isPlaying)
		{
			if (!isAccelInput || thisUserSCode == 111)
			{
				Explain.sayMF(Explain.myTeach[0], Explain.myTeachF[0]);
			}
			else
			{
				if (Rules.myPlatform == MyPlatform.IOS)
				{
					Explain.sayMF(Explain.myTeach[7], Explain.myTeachF[7]);
				}
				else
				{
					Explain.sayMF(Explain.myTeach[1], Explain.myTeachF[1]);
				}
			}
		}
		Explain.myNoteSource.PlayOneShot(Explain.myNotes[6], 1f);
		pointWon = true;
		if (sCode == 111 || sCode == 444)
		{
			if (Application.platform == RuntimePlatform.PS4)
			{
				return;
			}
		}
		score++;
	}

	/// <summary>
	/// The nine targets as digit triples; getRandomSCode turns (1,3,1) into 131 and (4,4,4) into
	/// 444.
	/// </summary>
	public static Vector3[] allXyzCodes = new Vector3 [] {new Vector3(0f, 1f, 1f), new Vector3(2f, 1f, 1f), new Vector3(1f, 1f, 1f), new Vector3(1f, 3f, 1f), new Vector3(4f, 4f, 4f), new Vector3(1f, 2f, 2f), new Vector3(1f, 2f, 0f), new Vector3(1f, 0f, 2f), new Vector3(1f, 0f, 0f)};
	public static Vector3[] shuffledXyzCodes;
	public static int shuffleIx = 0;
	public static bool hasBeenShuffled = false;
	public static int i;
	public static int ixA;
	public static int ixB;
	public static Vector3 holdVector3;
	/// <summary>
	/// Counted once per new game target.
	/// </summary>
	public static int postureCount = 0;
	public static int maxPostures = 18;

	/// <summary>
	/// Range(0, 9) gives 0 to 8; ixA and ixB can be equal, leaving the order unchanged.
	/// </summary>
	public static void swapXyzCodes()
	{
		ixA = UnityEngine.Random.Range(0, 9);
		ixB = UnityEngine.Random.Range(0, 9);
		holdVector3 = shuffledXyzCodes[ixA];
		shuffledXyzCodes[ixA] = shuffledXyzCodes[ixB];
		shuffledXyzCodes[ixB] = holdVector3;
	}

	public static void shuffleCodes()
	{
		// Same array, not a copy, so the swaps reorder allXyzCodes in place and each shuffle
		// starts from the last order.
		shuffledXyzCodes = allXyzCodes;
		for (i = 0; i < 25; i++)
		{
			swapXyzCodes();
		}
		hasBeenShuffled = true;
		shuffleIx = 0;
	}

	/// <summary>
	/// Walks the shuffled list and reshuffles once all nine are used, so each code appears once per
	/// round of nine.
	/// </summary>
	public virtual void getRandomSCode()
	{
		if (!hasBeenShuffled || shuffleIx > 8)
		{
			shuffleCodes();
		}
		x = shuffledXyzCodes[shuffleIx].x;
		y = shuffledXyzCodes[shuffleIx].y;
		z = shuffledXyzCodes[shuffleIx].z;
		shuffleIx++;
		// (1,2,0) gives 120; Update then recomputes x, y and z through getUnityXYZ.
		thisSCode = (int) (x * 100f) + (int) (y * 10f) + (int) z;
		sCode = thisSCode;
	}
}
