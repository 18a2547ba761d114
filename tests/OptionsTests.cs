/*
 * Tests the options panel, the intro panel and the opening movie. They check the pause and subject
 * controls under each mode, the subject explanations, the animator reset on a mode pick, the
 * restored controls after restart, and where the selection goes when the movie stops.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class OptionsTests : SceneTest
{
	[Fact]
	public void OptionsPauseTheGameAndShowTheSubjectOutsideModeZero()
	{
		StartScene();
		Click("btnOptions");

		Assert.False(Shown("BtnIntro"));
		Assert.True(togOptions.myIsOn);
		string[] subject = { "ddSubject", "txtExplainSubj", "txtExplain" };
		// Modes are tried in the order 1, 0, 2, so the subject controls must both hide and
		// reappear on a change.
		foreach (int mode in new[] { 1, 0, 2 }) {
			ddMode.myDropdown.value = mode;
			foreach (string name in subject) {
				Assert.Equal(mode != 0, Shown(name));
			}
		}
		// Entering qgStartGame and running a second leaves holdTimeLeft at -1 while options are
		// open, so the hold does not start.
		new qgStartGame().OnStateEnter(anim, default, 0);
		Engine.Run(1f);
		Assert.Equal(-1f, anim.GetFloat("holdTimeLeft"));

		Click("BtnMenu");
		Assert.False(togOptions.myIsOn);
		foreach (string name in subject) {
			Assert.False(Shown(name), name);
		}
	}

	[Fact]
	public void SubjectPickWritesItsPostureExplanation()
	{
		StartScene();
		Click("btnOptions");

		DropdownScript.myDropdown.value = 4;
		Assert.Equal("Water: \"I'm Backing Down\"", ExplainSD.myText.text);
		DropdownScript.myDropdown.value = 6;
		Assert.Equal("Fire: \"I'm Talking to You\"", ExplainSD.myText.text);
	}

	[Fact]
	public void ModePickSetsTheRoutineAndResetsThePosture()
	{
		StartScene();
		foreach (int mode in new[] { 2, 0, 1 }) {
			// Each pass first changes every value that a mode pick should reset, so each mode is
			// checked from the same altered state.
			anim.SetInteger("sCode", 122);
			anim.SetBool("sit", true);
			anim.SetFloat("holdTimeLeft", 1.5f);
			anim.SetFloat("userHold", 0.5f);
			VectorChange.score = 3;
			Explain.sayMF(Explain.myTeach[0], Explain.myTeachF[0]);

			ddMode.myDropdown.value = mode;

			// Mode 2 sets qCode to 2, and the other two modes set it to 100.
			Assert.Equal(mode == 2 ? 2 : 100, anim.GetInteger("qCode"));
			Assert.Equal(0, anim.GetInteger("sCode"));
			Assert.False(anim.GetBool("sit"));
			Assert.Equal(-1f, anim.GetFloat("holdTimeLeft"));
			Assert.Equal(-1f, anim.GetFloat("userHold"));
			Assert.Equal(0, VectorChange.score);
			Assert.False(Explain.myVoiceSource.isPlaying);
			Assert.True(anim.GetBool("startRoutine"));
		}
	}

	[Fact]
	public void IntroPanelRestartsTheControlsAndItsButtonLeavesIt()
	{
		StartScene();
		Click("BtnStopIntro");
		Assert.False(Shown("ScrollIntro"));
		DropdownScript.myDropdown.value = 3;
		SliderScript.mySlider.value = 4f;
		Music.myToggle.isOn = false;
		TogVoice.myToggle.isOn = false;

		// Four controls were changed just before, so each can be seen restored by restart.
		StopIntro.restart();

		Assert.Equal(0, DropdownScript.value);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(audioSourceMusic.musicOn);
		Assert.True(TogVoice.myToggle.isOn);
		Assert.True(Shown("ScrollIntro"));
		Assert.True(bgIntro.myImage.enabled);
		Assert.True(Shown("BtnStopIntro"));
		Assert.True(AudioSourceIntro.myAudioSource.isPlaying);

		Click("BtnStopIntro");
		// Leaving the intro panel sets the mode dropdown to 1.
		Assert.Equal(1, ddMode.value);
		Assert.False(Shown("ScrollIntro"));
		Assert.False(bgIntro.myImage.enabled);
		Assert.False(Shown("BtnStopIntro"));
		Assert.False(AudioSourceIntro.myAudioSource.isPlaying);
	}

	[Fact]
	public void MoviePlaysUntilItsStopButtonHandsTheFocusToOptions()
	{
		StartScene();
		Assert.True(RawImageMovie.myPlayer.isPlaying);
		Assert.Equal("BtnStopMovie", EventSystem.current.currentSelectedGameObject.name);

		// Stopping the movie hides its image and button, and moves the selection to btnOptions.
		Click("BtnStopMovie");

		Assert.False(RawImageMovie.myPlayer.isPlaying);
		Assert.False(Shown("RawImageMovie"));
		Assert.False(Shown("BtnStopMovie"));
		Assert.Equal("btnOptions", EventSystem.current.currentSelectedGameObject.name);
	}
}
