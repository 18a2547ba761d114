/*
 * Shows avatar 1 in the menu while the toggle is on and avatar 2 while it is off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[System.Serializable]
public class TogAvatar : MonoBehaviour {
	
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
		// Setting isOn fires the listener only when the value changes, so the direct call keeps
		// the avatar in sync even when the toggle was already on.
		valueChanged();
	}
	
	public static void valueChanged(bool myBool = false){
		
		if(myToggle.isOn) {
			ImageMenu.setAvatar1();
		}
		else{
			ImageMenu.setAvatar2();
		}
	}//End valueChanged
	
		
}//End Class
