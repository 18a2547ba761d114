/*
 * Pins the exact rules behind the scene's jobs with direct calls and tight asserts. These cover
 * the minutes table, the countdown format, the intro's phase edges, posture offsets, key and tilt
 * reading, the nine-target shuffle and the PS4 scoring rule. Several tests write VectorChange or
 * BtnMenu statics directly and then call one method, so each result rests on what that call reads.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on, where a fault could hide.</summary>
public class RuleTests : SceneTest
{
	[Fact]
	public void EachMinutesEntryMapsToItsSeconds()
	{
		StartScene();
		float[] secs = { 60f, 300f, 450f, 600f, 900f, 1200f };
		// Going from the last entry down makes every write a change, so each raises
		// onValueChanged. Starting at 0 would skip the first entry, since ValueControl ignores a
		// write equal to the current value.
		for (int i = secs.Length - 1; i >= 0; i--) {
			DdownMins.myDropdown.value = i;
			Assert.Equal(secs[i], BtnMenu.totalSecs);
		}
	}

	[Fact]
	public void CountdownLabelDropsTheHoursUnderAnHour()
	{
		StartScene();
		// With the start set to now, the label shows all of totalSecs. For example, 3725.4 is 1
		// hour, 2 minutes and 5.4 seconds, so it reads 1:02:05 and 545 reads 9:05.
		BtnMenu.timeStarted = Time.fixedUnscaledTime;
		BtnMenu.totalSecs = 3725.4f;
		BtnMenu.changeLabelTimer();
		Assert.Equal("1:02:05", BtnMenu.myText.text);
		BtnMenu.totalSecs = 545f;
		BtnMenu.changeLabelTimer();
		Assert.Equal("9:05", BtnMenu.myText.text);
	}

	[Fact]
	public void IntroPhasesChangeAtTheirEdges()
	{
		StartScene();
		Click("BtnIntro");

		// The steps add up to 7.1, 7.4, 93.3, 93.6, 98.1, 99.9 and 100.2 seconds after the click,
		// bracketing each change.
		Engine.Run(7.1f);
		Assert.Equal(0, anim.GetInteger("sCode"));
		Engine.Run(0.3f);
		Assert.Equal(111, anim.GetInteger("sCode"));
		Engine.Run(93.3f - 7.4f);
		Assert.Equal(120, anim.GetInteger("sCode"));
		Assert.Equal(-1f, anim.GetFloat("userHold"));
		Engine.Run(0.3f);
		Assert.Equal(131, anim.GetInteger("sCode"));
		// userHold is 4 from the 131 phase until 98.1 seconds.
		Assert.Equal(4f, anim.GetFloat("userHold"));
		Engine.Run(98.1f - 93.6f);
		Assert.Equal(-1f, anim.GetFloat("userHold"));
		Engine.Run(99.9f - 98.1f);
		Assert.True(AudioSourceIntro.myAudioSource.isPlaying);
		Engine.Run(0.3f);
		Assert.False(AudioSourceIntro.myAudioSource.isPlaying);
	}

	static VectorChange vector => GameObject.Find("Vector").GetComponent<VectorChange>();

	[Fact]
	public void PostureCodesGiveTheirOffsets()
	{
		StartScene();
		// For example, 122's y is 1/2.3 + 0.35 - 0.26 ≈ 0.5248, and 100's y is 0.35 - 1/2.3 ≈
		// -0.0848. r is 0.4 for all of these except 444's 3.
		var expected = new (int code, float x, float y, float z, float r)[] {
			(122, 0f, 1f / 2.3f + 0.35f - 0.26f, 0.9f, 0.4f),
			(11, -0.75f, 0.35f, 0f, 0.4f),
			(100, 0f, 0.35f - 1f / 2.3f, -1f, 0.4f),
			(131, 0f, 0.85f, 2.2f, 0.4f),
			(444, 0f, 0f, -0.1f, 3f)
		};
		foreach (var e in expected) {
			VectorChange.sCode = e.code;
			vector.getUnityXYZ();
			// Compared with Near, because sums like these seldom match exactly as floats.
			Assert.Equal((e.x, e.y, e.z, e.r), (vector.x, vector.y, vector.z, vector.r), new Near());
		}
		// Sitting moves code 100's z from -1 to -0.8.
		anim.SetBool("sit", true);
		VectorChange.sCode = 100;
		vector.getUnityXYZ();
		Assert.Equal(-0.8f, vector.z, 4);
	}

	/// <summary>
	/// Two tuples count as equal when the sum of their four absolute differences is under 1e-4.
	/// GetHashCode returns 0 for all, so only Equals decides.
	/// </summary>
	class Near : System.Collections.Generic.IEqualityComparer<(float, float, float, float)>
	{
		public bool Equals((float, float, float, float) a, (float, float, float, float) b) =>
			System.Math.Abs(a.Item1 - b.Item1) + System.Math.Abs(a.Item2 - b.Item2) + System.Math.Abs(a.Item3 - b.Item3) + System.Math.Abs(a.Item4 - b.Item4) < 1e-4;
		public int GetHashCode((float, float, float, float) a) => 0;
	}

	[Fact]
	public void KeysMakeTheirCodeOnlyOnceLetGo()
	{
		StartScene();
		anim.SetBool("neutralState", true);
		foreach (var (code, k) in GameTests.keys) {
			// 131 shares 120's keys in the table, so one key state cannot be checked against both
			// codes.
			if (code == 131) { continue; }
			VectorChange.thisUserSCode = 111;
			Input.SetAxisRaw("Horizontal", k.horizontal);
			Input.SetAxisRaw("Vertical", k.vertical);
			Input.SetButton("Fire1", k.fire);
			// Six reads with the keys held leave the code at 111; only the read after release
			// makes it.
			for (int i = 0; i < 6; i++) { vector.getThisUserSCode(); }
			Assert.Equal(111, VectorChange.thisUserSCode);
			Input.SetAxisRaw("Horizontal", 0f);
			Input.SetAxisRaw("Vertical", 0f);
			Input.SetButton("Fire1", false);
			vector.getThisUserSCode();
			Assert.Equal(code, VectorChange.thisUserSCode);
		}
	}

	/// <summary>Five samples of this tilt, then the reading.</summary>
	static int Tilt(float x, float y, float z)
	{
		Input.acceleration = new Vector3(x, y, z);
		for (int i = 0; i < 6; i++) { vector.getThisUserSCode(); }
		return VectorChange.thisUserSCode;
	}

	[Fact]
	public void TiltSignsMakeTheCodeAndIPhonesSwapTheirAxes()
	{
		Application.platform = RuntimePlatform.Android;
		StartScene();
		anim.SetBool("neutralState", true);
		// The running sums are zeroed once here, not between tilts.
		VectorChange.sumSigns = Vector3.zero;
		VectorChange.sumAbsAccel = Vector3.zero;
		vector.y = 0.5f;
		Assert.Equal(11, Tilt(-0.5f, 0f, 0f));
		Assert.Equal(211, Tilt(0.5f, 0f, 0f));
		Assert.Equal(122, Tilt(0f, 0f, 0.5f));
		// On Android, -y gives 112 and +z gives 122. On iOS the same two codes come from the
		// swapped axes: -y gives 122 and +z gives 112.
		Assert.Equal(112, Tilt(0f, -0.5f, 0f));

		// myPlatform is set after StartScene, so the swap only applies to the last two readings.
		Rules.myPlatform = MyPlatform.IOS;
		Assert.Equal(122, Tilt(0f, -0.5f, 0f));
		Assert.Equal(112, Tilt(0f, 0f, 0.5f));
	}

	[Fact]
	public void TargetsComeInShuffledRoundsOfNine()
	{
		StartScene();
		VectorChange.hasBeenShuffled = false;
		int[] nine = { 11, 100, 102, 111, 120, 122, 131, 211, 444 };
		// Sorting each round of nine and comparing it with all nine codes checks that each code
		// comes once per round, whatever the order.
		for (int round = 0; round < 2; round++) {
			var codes = new System.Collections.Generic.List<int>();
			for (int i = 0; i < 9; i++) {
				vector.getRandomSCode();
				codes.Add(VectorChange.sCode);
			}
			codes.Sort();
			Assert.Equal(nine, codes);
		}
	}

	[Fact]
	public void ANeutralTargetOnPS4PlaysTheNoteButScoresNothing()
	{
		StartScene();
		// PS4 is set after StartScene. On it, the neutral 444 plays the note but scores nothing
		// while 122 scores; on Linux, 111 scores.
		Application.platform = RuntimePlatform.PS4;
		VectorChange.sCode = 444;
		vector.winAPoint();
		Assert.Equal(0, VectorChange.score);
		Assert.Contains("Notes plays note6", log.ToString());
		VectorChange.sCode = 122;
		vector.winAPoint();
		Assert.Equal(1, VectorChange.score);

		Application.platform = RuntimePlatform.LinuxPlayer;
		VectorChange.sCode = 111;
		vector.winAPoint();
		Assert.Equal(2, VectorChange.score);
	}
}
