/*
 * Calls the routine's state behaviours by hand in the order an animator would and checks the
 * parameters they leave. xUnit builds a new instance for each test, so StartScene runs before
 * every test. Each test covers one family of behaviours (qigong, mudra, warm-up, sre), and the
 * step order within a test matters because each call builds on the parameters the last one left.
 */
using UnityEngine;
using Xunit;

/// <summary>The test plays the animator: it enters, updates and leaves the behaviours as its states would.</summary>
public class RoutineTests : SceneTest
{
	public RoutineTests()
	{
		StartScene();
	}

	static void Enter(StateMachineBehaviour state) => state.OnStateEnter(anim, default, 0);
	static void Exit(StateMachineBehaviour state) => state.OnStateExit(anim, default, 0);

	/// <summary>Frames of the stand-in's time in this state.</summary>
	static void Stay(StateMachineBehaviour state, int frames)
	{
		for (int i = 0; i < frames; i++) { state.OnStateUpdate(anim, default, 0); }
	}

	/// <summary>
	/// These are the nine codes a neutral state gives in turn after sCIdx -1, ending on 131.
	/// </summary>
	static readonly int[] postures = { 111, 444, 11, 211, 100, 102, 122, 120, 131 };

	[Fact]
	public void QigongNeutralStepsThroughThePosturesAndWrapsRaisingQCode()
	{
		foreach (StateMachineBehaviour neutral in new StateMachineBehaviour[] { new qgNeutral(), new qgNeutralStand() }) {
			// sCIdx -1 makes the first entry give 111. qCode 4 is set so the wrap can be seen to
			// raise it to 5.
			anim.SetInteger("sCIdx", -1);
			anim.SetInteger("qCode", 4);
			foreach (int code in postures) {
				Enter(neutral);
				Assert.Equal(code, anim.GetInteger("sCode"));
				Assert.Equal(2f, anim.GetFloat("holdTimeLeft"));
				Exit(neutral);
			}
			// The tenth entry wraps: after it and its exit qCode is 5, and the next entry starts
			// again at 111.
			Enter(neutral);
			Exit(neutral);
			Assert.Equal(5, anim.GetInteger("qCode"));
			Enter(neutral);
			Assert.Equal(111, anim.GetInteger("sCode"));
		}

		qgNeutralStand stand = new qgNeutralStand();
		// From index 8, where 131 sits, with qCode 1, the standing neutral sets qCode to 200
		// instead.
		anim.SetInteger("sCIdx", 8);
		anim.SetInteger("qCode", 1);
		Enter(stand);
		Assert.Equal(200, anim.GetInteger("qCode"));
	}

	[Fact]
	public void QigongHoldsBallAndSitFollowTheirTimers()
	{
		anim.SetFloat("holdTimeLeft", 2f);
		// 18 updates take holdTimeLeft from 2 to 1, removing 1/18 per update.
		Stay(new qgHold(), 18);
		Assert.Equal(1f, anim.GetFloat("holdTimeLeft"), 3);

		qgHoldGame holdGame = new qgHoldGame();
		Enter(holdGame);
		Assert.False(anim.GetBool("neutralState"));
		// After 9 updates userHold is 0.5, matching the same 1/18 step.
		Stay(holdGame, 9);
		Assert.Equal(0.5f, anim.GetFloat("userHold"), 3);
		anim.SetInteger("sCode", 122);
		// Leaving the game hold clears sCode and turns neutralState back on.
		Exit(holdGame);
		Assert.Equal(0, anim.GetInteger("sCode"));
		Assert.True(anim.GetBool("neutralState"));

		anim.SetInteger("sCode", 5);
		// qgBall's exit moves sCode on by one, from 5 to 6.
		Exit(new qgBall());
		Assert.Equal(6, anim.GetInteger("sCode"));

		qgPutBallDown putDown = new qgPutBallDown();
		Enter(putDown);
		// Sit turns on at the 15th update of putting the ball down, and standing up clears it at
		// the 13th.
		Stay(putDown, 14);
		Assert.False(anim.GetBool("sit"));
		Stay(putDown, 1);
		Assert.True(anim.GetBool("sit"));
		Exit(putDown);
		Assert.Equal(7, anim.GetInteger("sCode"));

		qgStandUp standUp = new qgStandUp();
		Enter(standUp);
		Stay(standUp, 12);
		Assert.True(anim.GetBool("sit"));
		Stay(standUp, 1);
		Assert.False(anim.GetBool("sit"));

		anim.SetBool("sit", true);
		anim.SetBool("startRoutine", true);
		qgPickUpBall pickUp = new qgPickUpBall();
		Enter(pickUp);
		Assert.False(anim.GetBool("startRoutine"));
		// The 13th update of picking up the ball sets qCode 3 and sCode 1000, and clears sit, all
		// at once.
		Stay(pickUp, 12);
		Assert.Equal(7, anim.GetInteger("sCode"));
		Stay(pickUp, 1);
		Assert.Equal((3, 1000, false), (anim.GetInteger("qCode"), anim.GetInteger("sCode"), anim.GetBool("sit")));

		Enter(new qgSitBackDown());
		// qgSitBackDown resets sCIdx to -1 and sets qCode 10, so the next qgNeutral starts over at
		// 111.
		Assert.Equal((-1, 0, 10), (anim.GetInteger("sCIdx"), anim.GetInteger("sCode"), anim.GetInteger("qCode")));
		Enter(new qgNeutral());
		Assert.Equal(111, anim.GetInteger("sCode"));
	}

	[Fact]
	public void QigongGameStartsAtQCode101AndEndsAt200()
	{
		anim.SetBool("neutralState", true);
		Enter(new qgGamePreMetal());
		Assert.False(anim.GetBool("neutralState"));
		Enter(new qgStartGame());
		Assert.Equal(101, anim.GetInteger("qCode"));
		Enter(new qgEndRoutine());
		Assert.Equal(200, anim.GetInteger("qCode"));
	}

	[Fact]
	public void MudraStepsOneToEightThenEnds()
	{
		mudNeutral neutral = new mudNeutral();
		mudHold hold = new mudHold();
		anim.SetInteger("sCIdx", -1);
		anim.SetInteger("qCode", 10);
		// Each mudra entry gives the next code from 1 to 8. Each exit keeps qCode at 10 until the
		// eighth, which sets it to 0 and sCIdx back to -1.
		for (int code = 1; code <= 8; code++) {
			Enter(neutral);
			Assert.Equal(code, anim.GetInteger("sCode"));
			Stay(hold, 9);
			Assert.Equal(1.5f, anim.GetFloat("holdTimeLeft"), 3);
			Exit(neutral);
			Assert.Equal(code < 8 ? 10 : 0, anim.GetInteger("qCode"));
		}
		Assert.Equal(-1, anim.GetInteger("sCIdx"));

		anim.SetInteger("qCode", 10);
		anim.SetInteger("sCIdx", 3);
		// mudOut ends the mudra from any index.
		Exit(new mudOut());
		Assert.Equal((0, -1), (anim.GetInteger("qCode"), anim.GetInteger("sCIdx")));
	}

	[Fact]
	public void WarmUpGivesFiveDownToOneThenSix()
	{
		// wrSetup sets qCode 3; wrNeu then counts 5 down to 1 and ends on 6.
		Enter(new wrSetup());
		Assert.Equal(3, anim.GetInteger("qCode"));
		wrNeu neutral = new wrNeu();
		foreach (int code in new[] { 5, 4, 3, 2, 1, 6 }) {
			Enter(neutral);
			Assert.Equal(code, anim.GetInteger("sCode"));
			Exit(neutral);
		}
	}

	[Fact]
	public void SreCyclesItsCodesAndMovesOnOnExit()
	{
		sreNeutral neutral = new sreNeutral();
		// sreCode cycles 0, 1, 2 and wraps to 0, with holdTimeLeft at 0.5 on each entry.
		foreach (int code in new[] { 0, 1, 2, 0 }) {
			Enter(neutral);
			Assert.Equal(code, anim.GetInteger("sreCode"));
			Assert.Equal(0.5f, anim.GetFloat("holdTimeLeft"));
		}
		// SreNext's exit moves sreCode from 0 to 1.
		Exit(new SreNext());
		Assert.Equal(1, anim.GetInteger("sreCode"));

		anim.SetBool("reorg", true);
		Exit(new sreReorg());
		Assert.False(anim.GetBool("reorg"));
	}
}
