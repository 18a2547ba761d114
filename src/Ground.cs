/*
 * Swaps the ground's sprite between two loaded images and sets its scale to 0.6. Start caches this
 * object, its SpriteRenderer and both sprites in static fields, so darkAvatar and lightAvatar work
 * only after Start has run.
 */
using UnityEngine;

public class Ground : MonoBehaviour {
	public static GameObject myObject;
	public static Sprite[] glyphSprite;
	public static SpriteRenderer render;
	
	// Use this for initialization
	void Start () {
		myObject = gameObject;
		render = (SpriteRenderer)GetComponent("SpriteRenderer");
		glyphSprite = new Sprite[] {
			Resources.Load<Sprite>("chessGround"),
			Resources.Load<Sprite>("chessGround2")
			};
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public static void darkAvatar(){
		render.sprite = glyphSprite[0];
		myObject.transform.localScale = new Vector3(0.6f,0.6f,1);
	}
	public static void lightAvatar(){
		render.sprite = glyphSprite[1];
		myObject.transform.localScale = new Vector3(0.6f,0.6f,1);
	}


}
