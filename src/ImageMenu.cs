/*
 * Drives the on-screen menu by switching cached scene objects on and off. Start looks up the
 * buttons, texts, dropdowns and scroll view by name once and stores them in static fields, so the
 * static methods here need Start to have run first. showAll and hideAll combine the smaller show
 * and hide groups, and both the main-moves panel and the avatar-select group hide the main
 * buttons. AvatarNum remembers the avatar choice, and showAll applies it again each time the menu
 * returns.
 */
using UnityEngine;
using UnityEngine.UI;


public class ImageMenu : MonoBehaviour {
	public static Image myImage;// internal variable for Image addon to this GameObject (MyMenu)
	public static bool imageMenuOn = true;
	public static Sprite mySprite;// picture of menu
	
	public static GameObject btn1,
		btn2,btn3,
		btn4,btn5,
		btnA1,btnA2,btnAGo,
		btnMenu;
	public static Button btn1Button,btnA1Button,btnAGoButton;
	public static GameObject myTitle, myAvatarExplain,
		myScrollView;// holds scrolling text in ScrollView >> myScrollPanel >> myText
	public static ScrollRect scrollRect;
	public static Scrollbar myScrollbar;
	public static RectTransform rectTransform,rectTransform2;
	public static int AvatarNum = 0;
	public static bool showingScrollView = false;
	
	static public GameObject txtMMTitle,txtMMTime,txtMMWhenFinished,
		ddMins,ddMenuOrQuit,
		btnMMCancel,btnMMContinue,imgMMBg;

	/* *************************************************************** */
	// Use this for initialization
	void Start () {
		// GameObject.Find returns only active objects, so each named object must be active when
		// Start runs; otherwise its field stays null and later GetComponent or SetActive calls on
		// it throw.
		myImage = (Image)gameObject.GetComponent("Image");
		btn1 		= GameObject.Find("BtnIntro");
		btn1Button 	= (Button)btn1.GetComponent("Button");
		btn2 		= GameObject.Find("btnOptions");
		btn3 		= GameObject.Find("BtnMeditation");
		btn4 		= GameObject.Find("BtnRoutine");
		btn5 		= GameObject.Find("BtnTextInfo");
		btnA1 		= GameObject.Find("BtnAvatar1");
		btnA1Button = (Button)btnA1.GetComponent("Button");
		btnA2 		= GameObject.Find("BtnAvatar2");
		btnAGo 		= GameObject.Find("BtnAvatarGo");
		btnAGoButton= (Button)btnAGo.GetComponent("Button");
		btnMenu 	= GameObject.Find("BtnMenu");
		myTitle 	= GameObject.Find("TextTitle");
		myAvatarExplain= GameObject.Find("TextAvatar");
		myScrollView	= GameObject.Find("Scroll View");
		scrollRect 	= (ScrollRect)myScrollView.GetComponent("ScrollRect");// holds scroll items
		// The Scrollbar is taken from the scroll view's third child by index, so reordering that
		// view's children changes which component is found.
		myScrollbar	= (Scrollbar)myScrollView.transform.GetChild(2).gameObject.GetComponent("Scrollbar");
		txtMMTitle	= GameObject.Find("TextMMTitle");
		txtMMTime	= GameObject.Find("TextMMTime");
		txtMMWhenFinished= GameObject.Find("TextMMWhenFinished");
		ddMins		= GameObject.Find("DdownMins");
		ddMenuOrQuit= GameObject.Find("DdownMenuOrQuit");
		btnMMCancel	= GameObject.Find("BtnMMCancel");
		btnMMContinue= GameObject.Find("BtnMMOk");
		imgMMBg		= GameObject.Find("ImageMMBg");
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/* ************************** */
	public static void hideAll(){
		hide();
		hideButtons();
		hideMainMovesPanel();
	}
	public static bool sayLine = true;
	/// <summary>
	/// sayLine flips on every call, even when the voice toggle is off, so the menu line plays at
	/// most on alternate calls: the first call plays it, the second is silent and the third plays
	/// it again.
	/// </summary>
	public static void sayMenuLine(){
		if(sayLine){
			if(TogVoice.myToggle.isOn){
				Explain.myVoiceSource.PlayOneShot(Explain.menuLine, 1f);
			}
		}
		sayLine = !sayLine; // toggle for next time it's called
	}
	
	/// <summary>
	/// The scroll view and main-moves panel are hidden after showButtons, so only the main buttons
	/// remain, and any voice clip is stopped before sayMenuLine may start the menu line.
	/// </summary>
	public static void showAll(){
		show();
		showButtons();
		setEitherAvatar();// chooses whichever last and sets button
		hideScrollView();
		hideMainMovesPanel();
		
		Explain.showText("");
		Explain.myVoiceSource.Stop(); // may not be playing anything
		sayMenuLine();
	}
	
	public static void hide(){
		// Only the menu image and background are cleared here and btnMenu is shown; the main
		// buttons are hidden separately by hideButtons.
		imageMenuOn = false;
		myImage.enabled = false;
		imgMMBg.SetActive(false);
		btnMenu.SetActive(true);
		
		if(Application.platform == RuntimePlatform.tvOS){ 
			BtnMenu.myButton.Select();
			// show the bottom button gets focus - otherwise a top button might
		}
	}
	public static void show(){
		imageMenuOn = true;
		myImage.enabled = imageMenuOn;
		imgMMBg.SetActive(true);
		// Each time the menu appears, CircleCamera.camAngle is reset.
		CircleCamera.camAngle = 270;
		btnMenu.SetActive(false);
	}
	
	public static void hideButtons(){
		btn1.SetActive(false);
		btn2.SetActive(false);
		btn3.SetActive(false);
		btn4.SetActive(false);
		btn5.SetActive(false);
		myTitle.SetActive(false);
		hideAvatarSelect();
	}
	public static void showButtons(){
		btn1.SetActive(true);
		btn2.SetActive(true);
		btn3.SetActive(true);
		btn4.SetActive(true);
		btn5.SetActive(true);
		myTitle.SetActive(true);
		// Showing the main buttons also closes the avatar choice.
		hideAvatarSelect();
		
		if(Application.platform == RuntimePlatform.tvOS){ 
			btn1Button.Select();
		}
	}
	
	public static void showMainMovesPanel(){
		hideButtons();
		txtMMTitle.SetActive(true);
		txtMMTime.SetActive(true);
		txtMMWhenFinished.SetActive(true);
		ddMins.SetActive(true);
		ddMenuOrQuit.SetActive(true);
		btnMMCancel.SetActive(true);
		btnMMContinue.SetActive(true);
		
		if(Application.platform == RuntimePlatform.tvOS){
			BtnMMOk.myButton.Select();
		}
	}

	public static void hideMainMovesPanel(){
		txtMMTitle.SetActive(false);
		txtMMTime.SetActive(false);
		txtMMWhenFinished.SetActive(false);
		ddMins.SetActive(false);
		ddMenuOrQuit.SetActive(false);
		btnMMCancel.SetActive(false);
		btnMMContinue.SetActive(false);
	}
	
	/* Avatar 1 or 2 (choose avatar) */
	// showAvatarSelect is called by clicking 'Avatar'
	public static void showAvatarSelect(){
		// hideButtons also disables the title, so the title is turned back on below, and Go stays
		// hidden until Avatar1 or Avatar2 picks an avatar.
		hideButtons();
		btnA1.SetActive(true);
		btnA2.SetActive(true);
		btnAGo.SetActive(false);
		myAvatarExplain.SetActive(true);
		myTitle.SetActive(true);
		if(Application.platform == RuntimePlatform.tvOS){ 
			btnA1Button.Select();
		}
	}
	public static void hideAvatarSelect(){
		btnA1.SetActive(false);
		btnA2.SetActive(false);
		btnAGo.SetActive(false);
		myAvatarExplain.SetActive(false);
	}
	
	/* Scroll view / Intro / ColorInfo */
	public static void showScrollView(){
		showingScrollView = true;
		myScrollView.SetActive(true);
		myScrollbar.value = 1;//force it to top = 1, bottom = 0
		btnMenu.SetActive(true);
		
		if(Application.platform == RuntimePlatform.tvOS){ 
			BtnMenu.myButton.Select();
			// show the bottom button gets focus - otherwise a top button might
		}
	}
	public static void hideScrollView(){
		showingScrollView = false;
		myScrollView.SetActive(false);
	}
	
	/* Choose avatar */
	public static void setEitherAvatar(){
		// have either of the two, if one picked earlier
		if(AvatarNum == 1){
			setAvatar1();
		}else{
			setAvatar2();
		}
	}
	public static void Avatar1(){// menu button: choose avatar1
		setAvatar1();
		btnAGo.SetActive(true);
	}
	public static void setAvatar1(){
		// setAvatar2 runs first, and its ground, Default0Change and AvatarNum settings are then
		// replaced by the avatar-1 values, so TogVoice.connect and the myPlace reset both happen
		// twice.
		setAvatar2();
		Ground.darkAvatar(); Default0Change.Avatar1(); AvatarNum = 1;
		TogVoice.connect();
		VecChangeSphere.myPlace = 0;
	}
	
	public static void Avatar2(){// menu button: choose avatar2
		setAvatar2();
		btnAGo.SetActive(true);
	}
	public static void setAvatar2(){
		// Setting AvatarNum lets setEitherAvatar apply this choice again on the next showAll;
		// VecChangeSphere.myPlace is reset to 0 on every avatar change.
		Ground.lightAvatar(); Default0Change.Avatar2(); AvatarNum = 2;
		TogVoice.connect();
		VecChangeSphere.myPlace = 0;
	}
	public static void AvatarGo(){// menu button: Now choose your avatar
		// showButtons hides the avatar-select group and brings back the main buttons.
		showButtons();
	}
}
