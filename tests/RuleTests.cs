using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on, where a fault could hide.</summary>
public class RuleTests : SceneTest
{
	[Fact]
	public void MinutesMapToSecondsAndAnIndexWithNoCaseKeepsTheLastTime()
	{
		StartScene();
		int[] index = { 0, 1, 3, 4, 5 };
		float[] secs = { 60f, 300f, 600f, 900f, 1200f };
		for (int i = 0; i < index.Length; i++) {
			DdownMins.myDropdown.value = index[i];
			Assert.Equal(secs[i], BtnMenu.totalSecs);
		}
		DdownMins.myDropdown.value = 2;
		Assert.Equal(1200f, BtnMenu.totalSecs);
	}

	[Fact]
	public void CountdownLabelDropsTheHoursUnderAnHour()
	{
		StartScene();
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

		Engine.Run(7.1f);
		Assert.Equal(0, anim.GetInteger("sCode"));
		Engine.Run(0.3f);
		Assert.Equal(111, anim.GetInteger("sCode"));
		Engine.Run(93.3f - 7.4f);
		Assert.Equal(120, anim.GetInteger("sCode"));
		Assert.Equal(-1f, anim.GetFloat("userHold"));
		Engine.Run(0.3f);
		Assert.Equal(131, anim.GetInteger("sCode"));
		Assert.Equal(4f, anim.GetFloat("userHold"));
		Engine.Run(98.1f - 93.6f);
		Assert.Equal(-1f, anim.GetFloat("userHold"));
		Engine.Run(99.9f - 98.1f);
		Assert.True(AudioSourceIntro.myAudioSource.isPlaying);
		Engine.Run(0.3f);
		Assert.False(AudioSourceIntro.myAudioSource.isPlaying);
	}
}
