/*
 * The toggle selects the mesh passed to Default0Change.changeMesh: index 1 while on and index 0
 * while off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[System.Serializable]
public class TogMesh : MonoBehaviour {
	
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
		// The direct call applies mesh 0 even when the toggle was already off and so raised no
		// change event.
		valueChanged();
	}
	
	public static void valueChanged(bool myBool = false){
		
		if(myToggle.isOn) {
			
			Default0Change.changeMesh(1);

		}
		else{
			Default0Change.changeMesh(0);
		}
	}//End valueChanged
	
		
}//End Class
