/*
 * Checks the option controls by setting their values directly and reading back the effects. Music
 * and voice results come from the text log, where matched "plays" lines are counted or picked out.
 * The other tests read mesh renderers, the time scale, the camera angle and the dropdown
 * template's raycasters.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ControlTests : SceneTest
{
	/// <summary>
	/// Counts the logged starts of every jg0 track so far, so clearing the log would reset it.
	/// </summary>
	int TracksPlayed() => Regex.Matches(log.ToString(), "MusicAudio plays jg0").Count;

	/// <summary>
	/// RightToLeft makes Match find the last logged track. Group 1 is its name, e.g. jg07, or an
	/// empty string if no track was logged.
	/// </summary>
	string LastTrack() => Regex.Match(log.ToString(), "MusicAudio plays (jg0.)", RegexOptions.RightToLeft).Groups[1].Value;

	[Fact]
	public void MusicMovesOnEverySeventySecondsUntilItsToggleIsOff()
	{
		StartScene();
		Assert.Equal(1, TracksPlayed());
		// Index 6 makes the next pick jg07, after which the index wraps to 0, so the track after
		// that is jg01.
		audioSourceMusic.soundIx = 6;

		Engine.Run(70.5f);
		Assert.Equal(2, TracksPlayed());
		Assert.Equal("jg07", LastTrack());
		Assert.Equal(0, audioSourceMusic.soundIx);
		Engine.Run(70.5f);
		Assert.Equal("jg01", LastTrack());
		// After jg01 the index is only known to lie between 1 and 3, so the next track is not
		// pinned.
		Assert.InRange(audioSourceMusic.soundIx, 1, 3);

		// Turning music off stops the source at once, and no track starts in the 71 seconds after
		// it. Turning it back on starts one straight away, taking the count from 3 to 4.
		Music.myToggle.isOn = false;
		Assert.False(audioSourceMusic.myAudioSource.isPlaying);
		Engine.Run(71f);
		Assert.Equal(3, TracksPlayed());
		Music.myToggle.isOn = true;
		Assert.Equal(4, TracksPlayed());
	}

	[Fact]
	public void VoiceOffMutesTheIntroAndTheMenuLineAndMaleVoicePicksTheMaleClip()
	{
		StartScene();
		TogVoice.myToggle.isOn = false;
		Click("BtnIntro");
		Assert.Equal(0f, AudioSourceIntro.myAudioSource.volume);
		// Clearing the log keeps the intro's lines out of the DoesNotContain check below.
		log.GetStringBuilder().Clear();
		Click("BtnMenu");
		Click("BtnTextInfo");
		Click("BtnMenu");
		Assert.DoesNotContain("menuLine", log.ToString());

		TogMaleVoice.myToggle.isOn = true;
		// The logged clip name shows which of the two clips sayMF chose under each setting of the
		// male-voice toggle.
		Explain.sayMF(Explain.myTeach[0], Explain.myTeachF[0]);
		Assert.Contains("Explain plays teachM0", log.ToString());
		TogMaleVoice.myToggle.isOn = false;
		Explain.sayMF(Explain.myTeach[1], Explain.myTeachF[1]);
		Assert.Contains("Explain plays teachF1", log.ToString());
	}

	[Fact]
	public void MeshToggleShowsOneMeshOrTheOther()
	{
		StartScene();
		TogMesh.myToggle.isOn = true;
		Assert.False(Default0Change.skinMeshRender.enabled);
		Assert.True(Default0Change.skinMesh2Render.enabled);
		TogMesh.myToggle.isOn = false;
		Assert.True(Default0Change.skinMeshRender.enabled);
		Assert.False(Default0Change.skinMesh2Render.enabled);
	}

	[Fact]
	public void SliderSetsTheSpeedAndPauseStopsTheTimersButNotTheCountdown()
	{
		StartScene();
		Click("BtnRoutine");
		SliderScript.mySlider.value = 5f;
		Assert.Equal(0.5f, Time.timeScale);
		new qgStartGame().OnStateEnter(anim, default, 0);
		anim.SetFloat("holdTimeLeft", 1.5f);

		TogPause.myToggle.isOn = true;
		Assert.Equal(0f, Time.timeScale);
		float angle = CircleCamera.camAngle;
		// This frame settles the label before it is read. The label must still change during the
		// paused 2 seconds while the angle and the hold stay put.
		Engine.Frame();
		string label = BtnMenu.myText.text;
		Engine.Run(2f);
		Assert.Equal(angle, CircleCamera.camAngle);
		Assert.Equal(1.5f, anim.GetFloat("holdTimeLeft"));
		Assert.NotEqual(label, BtnMenu.myText.text);

		// Unpausing must bring back the slider's 0.5, not a scale of 1.
		TogPause.myToggle.isOn = false;
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void LosingTheInputFocusPausesAndRegainingItResumes()
	{
		StartScene();
		OVRManager.SetInputFocus(false);
		Assert.Equal(0f, Time.timeScale);
		OVRManager.SetInputFocus(true);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void DropdownTemplateUsesTheVRPointer()
	{
		StartScene();
		GameObject template = GameObject.Find("Template");
		Assert.False(template.GetComponent<GraphicRaycaster>().enabled);
		OVRRaycaster raycaster = template.GetComponent<OVRRaycaster>();
		Assert.Equal("Pointer", raycaster.pointer.name);
		Assert.Equal(GraphicRaycaster.BlockingObjects.All, raycaster.blockingObjects);
	}
}
