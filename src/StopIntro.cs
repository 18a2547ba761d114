/*
 * Manages the intro screen's scroll view and the button that dismisses it. Start registers the
 * click handler, then finds "ScrollIntro" and caches its ScrollRect, scrollbar and viewport and
 * content rects in static fields, giving the viewport fixed insets. pushButton leaves the intro:
 * it selects mode 1, clears showingIntro, switches the music volume to normal, hides the scroll
 * view, background and button, and stops the intro clip. restart resets the other controls and
 * then reverses each of those steps. Both static methods use the cached fields, so Start must run
 * first.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;

[System.Serializable]
public class StopIntro : MonoBehaviour {
	
	
	public static bool showingIntro = true; //this will style the display, start and end movie
	
	public static Button myButton;
	public static GameObject myScrollView;
	public static ScrollRect scrollRect;

	public static RectTransform rectTransform;
	public static RectTransform rectTransform2;
	
	
	public static Scrollbar vScrollBar;
	
	//////////
	////Setup
	//////////
	
	public virtual void  Start (){
		myButton  = (Button)GetComponent("Button");
		myButton.onClick.AddListener(pushButton);
		
		myScrollView = GameObject.Find("ScrollIntro");
		
		scrollRect = (ScrollRect)myScrollView.GetComponent("ScrollRect");
		// The scrollbar is found by child position (index 2), so reordering ScrollIntro's children
		// breaks this lookup.
		vScrollBar = (Scrollbar)myScrollView.transform.GetChild(2).gameObject.GetComponent("Scrollbar");
		rectTransform = scrollRect.viewport.GetComponent<RectTransform>();
			rectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, 190);
			rectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, 190);
			rectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, 190);
			rectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Right, 15, 190);
		// The path is the first child of the first child, so the content must stay at that place
		// in the hierarchy.
		rectTransform2 = myScrollView.transform.GetChild(0).GetChild(0).GetComponent<RectTransform>(); //content of scolling area
			rectTransform2.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 10, 190); //margin

		
	}
	
	//////////
	////Drawing
	//////////
	
	public virtual void  Update (){
		
		
		
		
	}
	
	
	////////
	///functions
	//////
	public static void showHide(){
		
		
	}
	
	public static void restart(){
		VecChangeSphere.restart();
		VectorChange.shouldRender = false;

		// Assigning the value is followed by an explicit valueChanged call, so the mode handler
		// runs even when the dropdown already showed 0.
		ddMode.myDropdown.value = 0;
		ddMode.valueChanged(0);
		DropdownScript.restart();
		BtnOptions.pushButton();
		SliderScript.restart();
		Music.restart();
		TogVoice.restart();
		
		showingIntro = true;
	
		audioSourceMusic.setVolumeIntro();

		// Reactivating the scroll view and the button lets pushButton dismiss the intro again.
		scrollRect.gameObject.active = true;
		bgIntro.show();
		myButton.gameObject.SetActive(true);

		AudioSourceIntro.startClip();
		
	}
	
	public static void pushButton(){
		
		
		ddMode.myDropdown.value = 1;
		ddMode.valueChanged(0);


		showingIntro = false;
	
		audioSourceMusic.setVolumeNormal();
		scrollRect.gameObject.active = false;
		bgIntro.hide();
		myButton.gameObject.SetActive(false);
		
		AudioSourceIntro.stopClip();
		
		
		
	}
}
