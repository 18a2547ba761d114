// The host's part: what the engine would load from the game's scene. Every object that the
// scripts look up, with its components, all active, as the scripts expect them at start.
using System;
using OculusSampleFramework;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Video;

public static class Scene
{
	/// <summary>
	/// Build must finish before the first Engine.Frame, because each Start runs in that frame and
	/// looks up what it needs, as Explain's Start finds Notes by name, and GameObject.Find only
	/// sees objects already listed and active.
	/// </summary>
	public static void Build()
	{
		// The skybox material is made with these two properties, so HasProperty is true for them
		// and their Get and Set calls store values.
		RenderSettings.skybox = new Material("_Tint", "_Rotation");
		// OVRTracker.GetPose returns this one pose for every index.
		OVRManager.tracker.headPose.position = new Vector3(0f, 1.6f, 0f);

		GameObject figure = Make("Figure", typeof(Animator), typeof(Default0Change));
		Transform bone = Child(figure, "Armature").transform;
		Child(figure, "PlaneQi");
		Child(figure, "Mesh", typeof(SkinnedMeshRenderer));
		Child(figure, "Mesh2", typeof(SkinnedMeshRenderer));
		// The bones down to the hand that holds the ball, as Default0Change walks them.
		foreach (int index in new[] { 0, 0, 2, 0, 1, 0, 0, 0, 0 }) {
			while (bone.childCount <= index) { Child(bone.gameObject, "Bone"); }
			bone = bone.GetChild(index);
		}
		// The Renderer is attached after the rename, so it is named Ball, while the bone's
		// Transform keeps the name Bone.
		bone.gameObject.name = "Ball";
		bone.gameObject.AddComponent<Renderer>();

		Make("Vector", typeof(Renderer), typeof(VectorChange));
		Make("Sphere", typeof(Renderer), typeof(VecChangeSphere));
		Make("ground", typeof(SpriteRenderer), typeof(Ground));
		Make("Box", typeof(Renderer), typeof(Box));
		Make("holdCamera", typeof(CircleCamera));
		Make("Camera Light");
		Make("Canvas");
		Make("EventSystem", typeof(EventSystem));
		Make("MyMenu", typeof(Image), typeof(ImageMenu));

		Make("BtnIntro", typeof(Button), typeof(BtnIntro));
		Make("btnOptions", typeof(Button), typeof(BtnOptions));
		Make("BtnMeditation", typeof(Button), typeof(BtnMeditation));
		Make("BtnRoutine", typeof(Button), typeof(BtnExercise));
		Make("BtnTextInfo", typeof(Button), typeof(BtnTextInfo));
		Make("BtnGame", typeof(Button), typeof(BtnGame));
		Make("BtnAvatar", typeof(Button), typeof(BtnAvatar));
		Make("BtnAvatar1", typeof(Button), typeof(BtnAvatar1));
		Make("BtnAvatar2", typeof(Button), typeof(BtnAvatar2));
		Make("BtnAvatarGo", typeof(Button), typeof(BtnAvatarGo));
		Make("BtnMMOk", typeof(Button), typeof(BtnMMOk));
		Make("BtnMMCancel", typeof(Button), typeof(BtnMMCancel));
		// The Text sits on a child, so it is reached through GetComponentInChildren, which
		// searches only active objects.
		Child(Make("BtnMenu", typeof(Button), typeof(BtnMenu)), "Text", typeof(Text));
		Make("BtnStopIntro", typeof(Button), typeof(StopIntro));
		Make("BtnStopMovie", typeof(Button), typeof(StopMovie));

		foreach (string text in new[] { "TextTitle", "TextAvatar", "TextMMTitle", "TextMMTime", "TextMMWhenFinished", "txtExplainSubj" }) {
			Make(text, typeof(Text));
		}
		// ExplainSD takes this object's Text, which Explain.ChangeExplanation writes the subject
		// into.
		Make("txtExplain", typeof(Text), typeof(txtExplain), typeof(ExplainSD));
		Make("Explain", typeof(Text), typeof(AudioSource), typeof(Explain));
		Make("Notes", typeof(AudioSource));
		Make("ImageMMBg", typeof(Image));
		Make("bgIntro", typeof(Image), typeof(bgIntro));
		ScrollView("Scroll View");
		ScrollView("ScrollIntro");

		Make("ddMode", typeof(Dropdown), typeof(ddMode));
		Make("DdownMins", typeof(Dropdown), typeof(DdownMins));
		Make("DdownMenuOrQuit", typeof(Dropdown), typeof(DdownMenuOrQuit));
		Make("ddSubject", typeof(Dropdown), typeof(DropdownScript));
		Make("togOptions", typeof(Toggle), typeof(togOptions));
		Make("TogVoice", typeof(Toggle), typeof(TogVoice)).GetComponent<Toggle>().isOn = true;
		Make("TogMaleVoice", typeof(Toggle), typeof(TogMaleVoice));
		Make("TogMesh", typeof(Toggle), typeof(TogMesh));
		Make("TogAvatar", typeof(Toggle), typeof(TogAvatar));
		Make("TogPause", typeof(Toggle), typeof(TogPause));
		Make("TogMusic", typeof(Toggle), typeof(Music)).GetComponent<Toggle>().isOn = true;
		// SliderScript.Start stores this value of 10 as startValue, and restart returns to it.
		// With TogPause on, the time scale is 10/10 = 1.
		Slider slider = Make("Slider", typeof(Slider), typeof(SliderScript)).GetComponent<Slider>();
		slider.minValue = 1f;
		slider.maxValue = 10f;
		slider.value = 10f;

		Make("IntroAudio", typeof(AudioSource), typeof(AudioSourceIntro));
		Make("MusicAudio", typeof(AudioSource), typeof(audioSourceMusic));
		Make("RawImageMovie", typeof(RawImage), typeof(VideoPlayer), typeof(RawImageMovie));
		Make("PauseOnInputLoss", typeof(PauseOnInputLoss));
		Make("Rules", typeof(Rules));
		// The Pointer object is created here and handed straight to the template's pointer field.
		Make("Template", typeof(GraphicRaycaster), typeof(DdownTemplateVR)).GetComponent<DdownTemplateVR>().pointer = Make("Pointer");
	}

	static GameObject Make(string name, params Type[] components)
	{
		return new GameObject(name, components);
	}

	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject child = new GameObject(name, components);
		// The parent is set after the components are attached. From then on the child counts as
		// active only while its parent is.
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>A scroll view: child 0 the viewport holding the content, child 2 the vertical scrollbar.</summary>
	static void ScrollView(string name)
	{
		// Passing RectTransform makes the object's transform a RectTransform, and the viewport
		// below needs one for the cast at the end.
		GameObject view = Make(name, typeof(RectTransform), typeof(ScrollRect));
		GameObject viewport = Child(view, "Viewport", typeof(RectTransform));
		Child(viewport, "Content", typeof(RectTransform), typeof(Text));
		// The order of these calls sets the child indices: the viewport is 0, the horizontal
		// scrollbar 1 and the vertical scrollbar 2.
		Child(view, "Scrollbar Horizontal", typeof(Scrollbar));
		Child(view, "Scrollbar Vertical", typeof(Scrollbar));
		view.GetComponent<ScrollRect>().viewport = (RectTransform) viewport.transform;
	}
}
