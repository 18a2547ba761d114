/*
 * Two tests drive the scene through the SceneTest base: one checks what the first frame shows,
 * hides, plays and logs; the other adds the entitlement object, runs the engine and expects a
 * logged refusal and a quit.
 */
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void FirstFrameShowsTheMenuInModeOneWithMusicAndTheMenuLine()
	{
		StartScene();

		foreach (string shown in new[] { "BtnIntro", "btnOptions", "BtnMeditation", "BtnRoutine", "BtnTextInfo", "TextTitle" }) {
			Assert.True(Shown(shown), shown);
		}
		foreach (string hidden in new[] { "BtnMenu", "Scroll View", "TextMMTitle", "DdownMins", "BtnMMOk", "BtnMMCancel" }) {
			Assert.False(Shown(hidden), hidden);
		}
		Assert.Equal(1, ddMode.value);
		Assert.Equal(100, anim.GetInteger("qCode"));
		// The pattern accepts jg01 through jg07, so the test passes whichever of those tracks
		// starts.
		Assert.Matches("MusicAudio plays jg0[1-7]", log.ToString());
		Assert.Contains("Explain plays menuLine", log.ToString());
		Assert.True(Default0Change.skinMeshRender.enabled);
		Assert.False(Default0Change.skinMesh2Render.enabled);
		Assert.Contains(ImageMenu.AvatarNum, new[] { 1, 2 });
		// The expected ground sprite follows the avatar number checked on the line above.
		Assert.Equal(ImageMenu.AvatarNum == 1 ? "chessGround" : "chessGround2", Ground.render.sprite.name);
	}

	[Fact]
	public void TheEntitlementCheckRefusesAndTheAppQuits()
	{
		Scene.Build();
		// Created after Scene.Build and before the engine runs, so its component is live during
		// the run below.
		new GameObject("AppEntitlement", typeof(AppEntitlementScript));

		Engine.Run(1f);

		Assert.True(Application.isQuitting);
		Assert.Contains("You are NOT entitled to use this app.", log.ToString());
	}
}
