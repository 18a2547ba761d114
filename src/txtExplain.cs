using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class txtExplain : MonoBehaviour
{
	public static Component myText;

	// Use this for initialization
	public virtual void Start()
	{
		myText = this;
	}

	// Update is called once per frame
	public virtual void Update()
	{
	}

	public static void valueChanged()
	{
		// The text shows only when options are on and ddMode is not at entry 0.
		if ( togOptions.myIsOn && ddMode.value != 0 )
		{
			myText.gameObject.SetActive( true );
			return;
		}
		myText.gameObject.SetActive( false );
	}
}
