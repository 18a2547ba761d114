/*
 * Drives the posture game frame by frame. The helpers start mode 2, wait for VectorChange to pick
 * a target, hold the inputs that make a code, and wait out the hold timer. A test then checks the
 * score, the logged note and voice lines, the camera sweep and its limits, the target and sphere
 * placement, and the box shown while sitting. The keys table is shared with RuleTests, which reads
 * the same codes from the inputs.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	/// <summary>The arrow keys and fire button that make each code.</summary>
	internal static readonly Dictionary<int, (float horizontal, float vertical, bool fire)> keys = new Dictionary<int, (float, float, bool)> {
		[11] = (-1f, 0f, false), [211] = (1f, 0f, false), [120] = (0f, 1f, false), [131] = (0f, 1f, false),
		[122] = (0f, 1f, true), [100] = (0f, -1f, false), [102] = (0f, -1f, true)
	};

	/// <summary>
	/// This is re-evaluated on each use, so each access repeats the Find for the object named
	/// Vector.
	/// </summary>
	static VectorChange vector => GameObject.Find("Vector").GetComponent<VectorChange>();

	/// <summary>The game in mode 2, menu hidden, as the animator's qgStartGame leaves it, neutral.</summary>
	static void StartGame()
	{
		StartScene();
		Click("BtnRoutine");
		// Entering qgStartGame by hand plays the animator's part. Setting neutralState to true
		// lets key input be read, as RuleTests also does before reading keys.
		new qgStartGame().OnStateEnter(anim, default, 0);
		anim.SetBool("neutralState", true);
	}

	/// <summary>Runs frames until a new target is picked, and gives its code.</summary>
	static int NextTarget()
	{
		// Waits for postureCount to change rather than for a new sCode, so a new pick is seen even
		// when it repeats the previous code.
		int count = VectorChange.postureCount;
		while (VectorChange.postureCount == count) { Engine.Frame(); }
		return VectorChange.sCode;
	}

	/// <summary>Holds the keys for a few frames, then lets them go.</summary>
	static void Press(float horizontal, float vertical, bool fire)
	{
		Input.SetAxisRaw("Horizontal", horizontal);
		Input.SetAxisRaw("Vertical", vertical);
		Input.SetButton("Fire1", fire);
		// The 0.4 seconds give several frames with the keys down. RuleTests shows the code is only
		// made on the read after release, so the final Frame is the one that registers the press.
		Engine.Run(0.4f);
		Input.SetAxisRaw("Horizontal", 0f);
		Input.SetAxisRaw("Vertical", 0f);
		Input.SetButton("Fire1", false);
		Engine.Frame();
	}

	/// <summary>Runs frames until the hold has gone under this many seconds, and the game has read it.</summary>
	static void RunHoldUnder(float left)
	{
		while (anim.GetFloat("holdTimeLeft") >= left) { Engine.Frame(); }
		Engine.Frame();
	}

	[Fact]
	public void KeyMatchUnderTheHoldScoresWithANoteAndPraise()
	{
		StartGame();
		int target = NextTarget();
		if (keys.TryGetValue(target, out var k)) { Press(k.horizontal, k.vertical, k.fire); }
		// The score is still 0 right after the press, because the point only comes once the hold
		// runs under 0.7.
		Assert.Equal(0, VectorChange.score);

		RunHoldUnder(0.7f);

		Assert.Equal(1, VectorChange.score);
		// teachF0 is the clip sayMF would get as myTeachF[0], the first female teach line.
		Assert.Contains("Notes plays note6", log.ToString());
		Assert.Contains("Explain plays teachF0", log.ToString());
	}

	[Fact]
	public void NoMatchByTheEndOfTheHoldPlaysARelaxLine()
	{
		StartGame();
		int target = NextTarget();
		// Presses right for a left target (11) and left for any other target, so the input never
		// matches the target.
		Press(target == 11 ? 1f : -1f, 0f, false);

		RunHoldUnder(0.7f);

		Assert.Equal(0, VectorChange.score);
		Assert.Contains("Explain plays teachF2", log.ToString());
	}

	[Fact]
	public void InModeOneTheTargetIsShownAndCoached()
	{
		StartScene();
		Click("BtnMeditation");
		Click("BtnMMOk");
		// The meditation OK path leads here into mode 1, where the target is also written to sCode
		// on the animator.
		new qgStartGame().OnStateEnter(anim, default, 0);

		int target = NextTarget();

		Assert.Equal(target, anim.GetInteger("sCode"));
		// The pattern requires one of five clip families, then F, then the vector's alertIx, then
		// a line end (\r?\n for either ending). This ties the coaching line to the alert index
		// chosen for this target.
		Assert.Matches("Explain plays (alerts|elements|yang|lowMoves|moveNames)F" + vector.alertIx + "\\r?\\n", log.ToString());
	}

	[Fact]
	public void EndOfRoutineClearsTheTextsAndReturnsToTheMenu()
	{
		StartGame();
		// The text is set first, so an empty text after the frame shows that the end of the
		// routine cleared it.
		Explain.showText("Fire");
		new qgEndRoutine().OnStateEnter(anim, default, 0);

		Engine.Frame();

		Assert.Equal("", Explain.myText.text);
		Assert.Equal(100, anim.GetInteger("qCode"));
		Assert.True(Shown("BtnIntro"));
	}

	[Fact]
	public void CameraSweepsWhileTheMenuIsHiddenAndTurnsAtItsLimits()
	{
		StartScene();
		// While the menu is shown, the angle must not move over a whole second.
		float held = CircleCamera.camAngle;
		Engine.Run(1f);
		Assert.Equal(held, CircleCamera.camAngle);

		Click("BtnRoutine");
		// With delta 15, one frame moves the angle by 15/18, about 0.833 degrees.
		CircleCamera.camAngleDeltaDeg = 15f;
		float before = CircleCamera.camAngle;
		Engine.Frame();
		Assert.Equal(before + 15f / 18f, CircleCamera.camAngle, 3);
		// The rig is placed from the angle before the step, at radius 4 and height 1.6. For
		// example, an angle of 90 gives x = -4 and z = 0.
		float rad = before * Mathf.PI / 180f;
		Vector3 rig = GameObject.Find("holdCamera").transform.position;
		Assert.Equal(-4f * Mathf.Sin(rad), rig.x, 3);
		Assert.Equal(1.6f, rig.y, 3);
		Assert.Equal(-4f * Mathf.Cos(rad), rig.z, 3);
		// The canvas height follows the rig: 1.6 / 3 + 1 ≈ 1.533. The light shares the rig's x,
		// and the skybox turns by minus the angle.
		Assert.Equal(rig.y / 3f + 1f, GameObject.Find("Canvas").transform.position.y, 3);
		Assert.Equal(rig.x, GameObject.Find("Camera Light").transform.position.x, 3);
		Assert.Equal(-before, RenderSettings.skybox.GetFloat("_Rotation"), 3);

		// An angle of 354.5 is just under 355. The frame must flip the delta to -15 and keep the
		// angle below 355.
		CircleCamera.camAngle = 354.5f;
		Engine.Frame();
		Assert.Equal(-15f, CircleCamera.camAngleDeltaDeg);
		Assert.True(CircleCamera.camAngle < 355f);

		// qgSitBackDown moves the camera to distance 2.5 and limits 140 to 220, recentred on 180.
		// Its frame already steps with the flipped delta, to about 179.167.
		new qgSitBackDown().OnStateEnter(anim, default, 0);
		Engine.Frame();
		Assert.Equal(2.5f, CircleCamera.distance);
		Assert.Equal(180f - 15f / 18f, CircleCamera.camAngle, 3);
		Assert.Equal(140, CircleCamera.minAngle);
		Assert.Equal(220, CircleCamera.maxAngle);
	}

	[Fact]
	public void SphereFollowsTheTargetAndTurnsAboutItsChosenAxis()
	{
		StartGame();
		NextTarget();
		Transform target = GameObject.Find("Vector").transform;
		// Right after the pick, the target sits at the origin plus half of each vector offset.
		Assert.Equal(VectorChange.origX + vector.x / 2f, target.position.x, 4);
		Assert.Equal(VectorChange.origY + vector.y / 2f, target.position.y, 4);
		Assert.Equal(VectorChange.origZ + vector.z / 2f, target.position.z, 4);

		// These 17 frames plus the frame that picked the target make the 18 turns counted below.
		for (int frame = 1; frame < 18; frame++) { Engine.Frame(); }

		Transform sphere = GameObject.Find("Sphere").transform;
		Color color = VectorChange.render.material.color;
		// Alpha is only checked to lie between 0.6 and 0.7, and the sphere must copy that colour
		// exactly.
		Assert.InRange(color.a, 0.6f, 0.7f);
		Assert.Equal(VectorChange.myPosition, sphere.position);
		Assert.Equal(VectorChange.myLocalScale / 2f, sphere.localScale);
		Assert.Equal(color, VecChangeSphere.render.material.color);
		Assert.True(VecChangeSphere.render.enabled);
		float[] turn = new float[3];
		turn[VecChangeSphere.axisIx] = 18 * VecChangeSphere.rotRate;
		// Building the expected value through Quaternion.Euler gives the same 0 to 360 range as
		// eulerAngles. For example, a turn of 450 compares as 90.
		Assert.Equal(Quaternion.Euler(turn[0], turn[1], turn[2]).eulerAngles, sphere.eulerAngles);
		Assert.Equal(VecChangeSphere.bgColor, RenderSettings.skybox.GetColor("_Tint"));
	}

	[Fact]
	public void BoxShowsWhileTheFigureSits()
	{
		StartScene();
		Renderer box = GameObject.Find("Box").GetComponent<Renderer>();
		Assert.False(box.enabled);

		// The box follows the sit flag within a single frame, in both directions.
		anim.SetBool("sit", true);
		Engine.Frame();
		Assert.True(box.enabled);
		anim.SetBool("sit", false);
		Engine.Frame();
		Assert.False(box.enabled);
	}
}
