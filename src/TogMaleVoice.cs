/*
 * Explain.sayM mirrors the toggle, so it is true only while the toggle is on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[System.Serializable]
public class TogMaleVoice : MonoBehaviour {
	
	public static Toggle myToggle;
	
	
	//////////
	////Setup
	//////////
	
	public virtual void  Start (){
		
		myToggle = (Toggle)GetComponent("Toggle");
		myToggle.onValueChanged.AddListener(valueChanged);
		
	}
	
	//////////
	////Drawing
	//////////
	
	public virtual void  Update (){
		
		
		
	}
	
	//functions
	
	public static void restart() {
		myToggle.isOn = false;
		// Setting isOn does not fire the listener if the toggle is already off, so the direct call
		// makes sure sayM is reset to false.
		valueChanged();
	}
	
	public static void valueChanged(bool myBool = false){
		
		if(myToggle.isOn) {
			Explain.sayM = true;
		}
		else{
			Explain.sayM = false;
		}
	}//End valueChanged
	
		
}//End Class
