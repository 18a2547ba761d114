using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[System.Serializable]
public class TogPause : MonoBehaviour {
	
	/// <summary>
	/// Always the inverse of myToggle.isOn, so a checked toggle means paused.
	/// </summary>
	public static  bool myIsOn; //On means playing, off means pausing.  So that music is on by default
	public static Toggle myToggle;
	
	
	
	
	//////////
	////Setup
	//////////
	
	public virtual void  Start (){
		
		myToggle = (Toggle)GetComponent("Toggle");
		myIsOn = ! myToggle.isOn; //Toggle is set to inverted from default true state to start
		myToggle.onValueChanged.AddListener(valueChanged);
		
	}
	
	//////////
	////Drawing
	//////////
	
	public virtual void  Update (){
		
		
		
	}
	
	public static void valueChanged(bool myBool = false){
		// Recompute before SliderScript reads the state.
		myIsOn = ! myToggle.isOn;
		SliderScript.changePause();
	}
	
	public static void turnOff(){
		// Setting isOn to true pauses; if the value changes, the listener also calls
		// SliderScript.changePause.
		myToggle.isOn = true;
		myIsOn = ! myToggle.isOn;
	}
	
	
	
}//End Class
