using UnityEngine;

[System.Serializable]
public class VecChangeSphere : MonoBehaviour {
	
	public static Vector3 origRotation = new Vector3(0f, 0f, 0f);
	public static Renderer render;

	public static int axisIx; //0 is x, 1 is y, and 2 is z.
	public static float rotRate;

	public static GameObject myObject;
	
	public static GameObject theGround; //One pair of these will do.
	
	public static int myPlace = 0; //We will just chose a location on the skybox end?
	
	//declare skybox "color" variables.
	public static Color newColor;
	public static Color currentColor= new Color(0f, 0f, 0f);
	public static Color goalColor; //This will be for the next step change target for skybox color
	public static Color bgColor=  new Color(.3f, .6f, .3f);  
	public static int curStep;
	/// <summary>
	/// Each step moves the colour 1/15 of the remaining gap, so it approaches the goal without
	/// reaching it exactly.
	/// </summary>
	public static float stepSize = 15;
	public static int numSteps = 7; 
	public static float colorDivisor; //this will be numSteps * stepSize
	public static bool stepping = false; 
	
	
	public virtual void  Start (){
		
		
		//Get initial renderer object (CHange to Default0Change to move on to next)
		
			myObject = gameObject;
			render = (Renderer)myObject. GetComponent("Renderer");
			
			theGround = GameObject.Find("ground"); 

			setSkyboxColorParam(bgColor);
		

	}
	
	
	public static void restart(){
		
		setSkyboxColorParam(randomColor());//So this is the default Color last one
		
		// Hidden until the next Update copies VectorChange.shouldRender, which restart in
		// StopIntro sets false first.
		render.enabled = false;
		
		
		
		
	}//End Restart
	
	
	public static void chooseRotation(){
		// Integer Range excludes the max, giving 0, 1 or 2 for x, y or z.
		axisIx = UnityEngine.Random.Range(0, 3);
 		Debug.Log("Axis Index = " + axisIx);
		
		// Integer Range(1, 4) gives 1 to 3, so the rate is 0.5, 1 or 1.5 degrees per call, then a
		// random sign.
		rotRate =  UnityEngine.Random.Range(1, 4) * .5f;
		
		if( UnityEngine.Random.Range(0, 2) == 1 ){
			rotRate = -rotRate;
		}
		
		myObject.transform.eulerAngles = origRotation;  //trangle that is falling, can change to what it is supposed to be.
		
		
	}//End Choose Rotation
	
	public void rotateDown(){ //Same as rotate in VR plan.
		
		switch(axisIx){
		case 0:
			transform.Rotate(rotRate, 0f,0f);
			return;
		case 1:
			transform.Rotate(0, rotRate, 0f);	
			return;
		case 2:
			transform.Rotate(0f, 0f, rotRate);
			return;
		default:
			return;	
		}//End switch
		
	}//End rotateDown
	
	

	public virtual void  Update (){
		//Update at every step not only at start
		
		transform.position = VectorChange.myPosition;
		
		transform.localScale = VectorChange.myLocalScale/2; //No separate scale.
		
		
		
		// Accessing material creates a per-renderer instance, so the sphere's colour changes do
		// not touch the shared material.
		render.material.color = VectorChange.render.material.color; //use default0 color
		
		// Alpha is copied again separately; the assignment above already carries it, so this keeps
		// the fade matching.
		Color myC = render.material.color;
		myC.a = VectorChange.render.material.color.a;
		render.material.color = myC;
		
		
		
		
		render.enabled = VectorChange.shouldRender;
		
		rotateDown();
	}//End Update
	
	
	
	//And Now the step functions.  So Network can be put back in.
	public static Color randomColor(){
		// Each channel falls in 0.3 to 0.7, keeping the tint away from black and white.
		return new Color( .3f + UnityEngine.Random.Range(0f, .4f), .3f + UnityEngine.Random.Range(0f, .4f), .3f + UnityEngine.Random.Range(0f, .4f));
		
	}
	
	public static void  stepColorTo (Color myColor){
		goalColor = myColor; //Destination
		
		curStep = 0;
		
		
		
		stepping = true;
	}//End stepColorTO
	
	public static void stepSkyboxColor() {
		
		//Get new color by moving current toward goal by a fraction of the difference
		
		newColor.r = currentColor.r + (goalColor.r - currentColor.r)/stepSize; 
		newColor.g = currentColor.g + (goalColor.g - currentColor.g)/stepSize; 
		newColor.b = currentColor.b + (goalColor.b - currentColor.b)/stepSize; 
		
		
		//and set outside environment
		setSkyboxColorParam(newColor);
	
	}//End stepSkyboxColor
	
	
	public static void changeSkybox(){ 
		
	}//End Skybox
	
	
	public static void setSkybox(){
		
	}//end SetSkybox
	
	
	public static void setSkyboxColor(){
		
	}//End setSkyboxColor
	
	
	public static void setSkyboxColorParam(Color myColor){
		
		//Test until not have the network, which will be after, so it is a test no change.
		myColor = bgColor;
		
		//Test skybox color up and down
		currentColor = myColor;

		
		// Skybox shaders name their tint differently; the first property found wins, and a skybox
		// with neither is left unchanged.
		if(RenderSettings.skybox.HasProperty("_Tint")) {
			RenderSettings.skybox.SetColor("_Tint" , myColor);
		} else if(RenderSettings.skybox.HasProperty("_SkyTint")) {
			RenderSettings.skybox.SetColor("_SkyTint" , myColor);
			
		}
		
		// Ambient lighting and reflections are derived from the skybox and need this call to
		// follow the new tint.
		UnityEngine.DynamicGI.UpdateEnvironment();
		
	}//End setSkyboxColorParam
	
}//End Class
