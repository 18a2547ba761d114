/*
 * A button that stops the movie and hands focus to the options button. Start makes it the
 * EventSystem's selected object.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

[System.Serializable]
public class StopMovie : MonoBehaviour {
	
	public static Button myButton;

	//////////
	////Setup
	//////////
	
	public virtual void  Start (){
		
		myButton  = (Button)GetComponent("Button");
		myButton.onClick.AddListener(pushButton);
		
		//Get the Event System current and  Set an object currently selected.
		EventSystem.current.SetSelectedGameObject(myButton.gameObject);
		
		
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
		
		// Visibility tracks the movie image, so once the movie's image is inactive the button
		// hides too.
		myButton.gameObject.SetActive( RawImageMovie.r.gameObject.activeSelf );
		
	}
	
	public static void pushButton(){
		
		RawImageMovie.stopMyMovie();
		
		showHide();
		
		BtnOptions.myButton.Select();
		
	}
}
