using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Speaks the coaching lines in the male or female voice, plays the notes, shows a line of text,
/// and explains the subject picked in the subject dropdown.
/// </summary>
[Serializable]
public class Explain : MonoBehaviour {
	public static AudioSource myVoiceSource;
	public static AudioSource myNoteSource;
	public static Text        myText;
	/// <summary>
	/// True says the male clip of each pair, false the female one.
	/// </summary>
	public static bool        sayM = false;

	public static AudioClip   menuLine;
	// Indexed by VectorChange.alertIx (0 to 12); myTeach by its line (0 to 8).
	public static AudioClip[] myAlerts,    myAlertsF;
	public static AudioClip[] myElements,  myElementsF;
	public static AudioClip[] myYang,      myYangF;
	public static AudioClip[] myYin,       myYinF;
	public static AudioClip[] myLowMoves,  myLowMovesF;
	public static AudioClip[] myMoveNames, myMoveNamesF;
	public static AudioClip[] myTeach,     myTeachF;
	public static AudioClip[] myNotes;

	/// <summary>
	/// The subjects, in qgNeutral's order (111, 444, 11, 211, 100, 102, 122, 120, 131), each named as
	/// VectorChange.getUnityXYZ names it.
	/// </summary>
	public static string[] subjects = new string[] {
		"Me: \"It Doesn't Bother Me\"",
		"Smart Container: \"It Doesn't Bother Me\"",
		"Side: \"I'm Going Left\"",
		"Side: \"I'm Going Right\"",
		"Water: \"I'm Backing Down\"",
		"Wind: \"I'm Thinking About It\"",
		"Fire: \"I'm Talking to You\"",
		"Ground: \"I Know What I'm Doing\"",
		"Front: \"I'm in Your Space\""
	};

	public virtual void Start () {
		myVoiceSource = (AudioSource) this.GetComponent("AudioSource");
		myNoteSource  = (AudioSource) GameObject.Find("Notes").GetComponent("AudioSource");
		myText        = (Text) this.GetComponent("Text");

		menuLine     = Resources.Load("voice/menuLine") as AudioClip;
		myAlerts     = loadClips("voice/alertsM", 13);
		myAlertsF    = loadClips("voice/alertsF", 13);
		myElements   = loadClips("voice/elementsM", 13);
		myElementsF  = loadClips("voice/elementsF", 13);
		myYang       = loadClips("voice/yangM", 13);
		myYangF      = loadClips("voice/yangF", 13);
		myYin        = loadClips("voice/yinM", 13);
		myYinF       = loadClips("voice/yinF", 13);
		myLowMoves   = loadClips("voice/lowMovesM", 13);
		myLowMovesF  = loadClips("voice/lowMovesF", 13);
		myMoveNames  = loadClips("voice/moveNamesM", 13);
		myMoveNamesF = loadClips("voice/moveNamesF", 13);
		myTeach      = loadClips("voice/teachM", 9);
		myTeachF     = loadClips("voice/teachF", 9);
		myNotes      = loadClips("notes/note", 7);
	}

	public virtual void Update () {
	}

	/// <summary>
	/// Loads path0 up to path(count-1) from Resources.
	/// </summary>
	public static AudioClip[] loadClips(string path, int count) {
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) {
			clips[i] = Resources.Load(path + i) as AudioClip;
		}
		return clips;
	}

	public static void showText(string s) {
		myText.text = s;
	}

	/// <summary>
	/// Says m with the male voice on, else f, over whatever the voice source is saying.
	/// </summary>
	public static void sayMF(AudioClip m, AudioClip f) {
		myVoiceSource.PlayOneShot(sayM ? m : f, 1f);
	}

	public static void ChangeExplanation() {
		ExplainSD.myText.text = subjects[DropdownScript.value];
	}
}
