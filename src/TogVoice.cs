/*
 * Holds the voice toggle. Start registers valueChanged, whose body is empty, so the toggle takes
 * effect only when connect is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[System.Serializable]
public class TogVoice : MonoBehaviour {
	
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
		myToggle.isOn = true;
		valueChanged();
	}
	
	/// <summary>
	/// Turns on Explain's voice source only while the toggle is on. When the toggle is off it
	/// leaves the source in whatever state it is already in.
	/// </summary>
	public static void connect() {
	
		if(myToggle.isOn) {
			Explain.myVoiceSource.gameObject.SetActive(true);
		}		

	}
	
	public static void valueChanged(bool myBool = false){
		
		
	}//End valueChanged
	
	
}//End Class
