/*
 * Clicks through the menu's buttons and runs simulated time to check what each one starts and how
 * it returns to the menu. It covers the intro's postures and end, the meditation panel's cancel,
 * timer and quit choice, the routine's length by speed, the countdown label, the text info view,
 * the avatar panel, and the menu button undoing whatever runs.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void IntroPlaysTheNarrationAndItsPosturesThenTheMenuReturns()
	{
		StartScene();
		Click("BtnIntro");

		Assert.False(Shown("BtnIntro"));
		// The intro plays at volume 2; ControlTests shows that voice off gives 0 instead.
		Assert.Equal("textRead", AudioSourceIntro.myAudioSource.clip.name);
		Assert.Equal(2f, AudioSourceIntro.myAudioSource.volume);
		// The posture codes at 10, 20 and 25 seconds are 111, 444 and 11. RuleTests pins the first
		// change between 7.1 and 7.4 seconds.
		Engine.Run(10f);
		Assert.Equal(111, anim.GetInteger("sCode"));
		Engine.Run(10f);
		Assert.Equal(444, anim.GetInteger("sCode"));
		Engine.Run(5f);
		Assert.Equal(11, anim.GetInteger("sCode"));
		// 101 seconds in all is past the end that RuleTests places between 99.9 and 100.2 seconds.
		Engine.Run(76f);
		Assert.False(AudioSourceIntro.myAudioSource.isPlaying);
		Assert.True(Shown("BtnIntro"));
	}

	[Fact]
	public void MeditationPanelCancelsOrTimesTheSessionBackToTheMenu()
	{
		StartScene();
		Click("BtnMeditation");
		foreach (string shown in new[] { "TextMMTitle", "TextMMTime", "TextMMWhenFinished", "DdownMins", "DdownMenuOrQuit", "BtnMMOk", "BtnMMCancel" }) {
			Assert.True(Shown(shown), shown);
		}
		Assert.False(Shown("BtnIntro"));
		Click("BtnMMCancel");
		Assert.True(Shown("BtnIntro"));
		Assert.False(Shown("BtnMMOk"));

		Click("BtnMeditation");
		// Entry 0 is 60 seconds, the shortest in RuleTests' minutes table.
		DdownMins.myDropdown.value = 0;
		Click("BtnMMOk");

		Assert.Equal(60f, BtnMenu.totalSecs);
		Assert.Equal(100, anim.GetInteger("qCode"));
		Assert.False(Shown("BtnMMOk"));
		// The menu is still hidden at 59 seconds and back by 61, so the session ends near its 60
		// seconds.
		Engine.Run(59f);
		Assert.False(Shown("BtnIntro"));
		Engine.Run(2f);
		Assert.True(Shown("BtnIntro"));
		// Left at its starting entry, the second dropdown returns to the menu rather than
		// quitting; entry 1 quits, as the next test shows.
		Assert.False(Application.isQuitting);
	}

	[Fact]
	public void MeditationQuitsAtZeroWhenAskedTo()
	{
		StartScene();
		Click("BtnMeditation");
		DdownMins.myDropdown.value = 0;
		DdownMenuOrQuit.myDropdown.value = 1;
		Click("BtnMMOk");

		Engine.Run(120f);

		Assert.True(Application.isQuitting);
		// A quit time between 60 and 61 seconds shows the quit came at the session's end, not at
		// the end of the 120-second run.
		Assert.InRange(Time.fixedUnscaledTime, 60f, 61f);
	}

	[Fact]
	public void ExerciseTimesTheRoutineBySpeedInModeTwo()
	{
		StartScene();
		Click("BtnRoutine");

		// At the starting slider the routine lasts 121 seconds; slider 1 makes it 121 + 988 = 1109
		// seconds.
		Assert.Equal(121f, BtnMenu.totalSecs);
		Assert.Equal(2, anim.GetInteger("qCode"));
		Assert.True(anim.GetBool("startRoutine"));
		Assert.False(Shown("BtnIntro"));

		// The menu button returns first, so the routine button can be clicked again at the new
		// speed.
		Click("BtnMenu");
		SliderScript.mySlider.value = 1f;
		Click("BtnRoutine");
		Assert.Equal(121f + 988f, BtnMenu.totalSecs);
	}

	[Fact]
	public void CountdownLabelCountsDownAndInModeTwoStaysAtZero()
	{
		StartScene();
		Click("BtnRoutine");
		// One frame lets the label show 2:01, which is 121 seconds.
		Engine.Frame();
		Assert.Equal("2:01", BtnMenu.myText.text);

		// Past the 121 seconds, mode 2 keeps the timer running at 0:00 instead of going back to
		// the menu.
		Engine.Run(125f);

		Assert.Equal("0:00", BtnMenu.myText.text);
		Assert.True(BtnMenu.doingTimer);
		Assert.False(Shown("BtnIntro"));
	}

	[Fact]
	public void TextInfoShowsTheScrollViewAtTheTop()
	{
		StartScene();
		Click("BtnTextInfo");

		Assert.True(Shown("Scroll View"));
		// A scrollbar value of 1 marks the top of the view.
		Assert.Equal(1f, ImageMenu.myScrollbar.value);
		Assert.True(Shown("BtnMenu"));
	}

	[Fact]
	public void AvatarPanelPicksTheGroundOfEachAvatar()
	{
		StartScene();
		Click("BtnAvatar");
		Assert.True(Shown("BtnAvatar1"));
		Assert.True(Shown("BtnAvatar2"));
		Assert.True(Shown("TextAvatar"));
		Assert.False(Shown("BtnAvatarGo"));
		Assert.False(Shown("BtnIntro"));

		Click("BtnAvatar1");
		Assert.Equal("chessGround", Ground.render.sprite.name);
		Assert.Equal(1, ImageMenu.AvatarNum);
		Click("BtnAvatar2");
		Assert.Equal("chessGround2", Ground.render.sprite.name);
		Assert.Equal(2, ImageMenu.AvatarNum);
		Click("BtnAvatarGo");
		Assert.True(Shown("BtnIntro"));
		Assert.False(Shown("BtnAvatar1"));

		// The avatar toggle on gives avatar 1, and off gives avatar 2.
		TogAvatar.myToggle.isOn = true;
		Assert.Equal(1, ImageMenu.AvatarNum);
		TogAvatar.myToggle.isOn = false;
		Assert.Equal(2, ImageMenu.AvatarNum);
	}

	[Fact]
	public void MenuButtonEndsWhateverRunsAndShowsTheMenu()
	{
		StartScene();
		Click("BtnIntro");
		// Every state the menu button must undo is set first: intro playing, options on, mode 2, a
		// running timer, ground hidden and sphere shown.
		togOptions.myToggle.isOn = true;
		ddMode.myDropdown.value = 2;
		BtnMenu.startTimer();
		Engine.Frame();
		VecChangeSphere.theGround.SetActive(false);
		VecChangeSphere.render.enabled = true;

		Click("BtnMenu");

		Assert.Equal("Menu", BtnMenu.myText.text);
		Assert.False(BtnMenu.doingTimer);
		Assert.False(togOptions.myIsOn);
		Assert.False(AudioSourceIntro.myAudioSource.isPlaying);
		Assert.True(Shown("ground"));
		Assert.False(VecChangeSphere.render.enabled);
		Assert.Equal(100, anim.GetInteger("qCode"));
		Assert.True(Shown("BtnIntro"));
	}
}
