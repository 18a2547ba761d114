/*
 * Mirrors a UI Toggle's state into static fields and, on every change, refreshes Rules and
 * DropdownScript.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class togOptions : MonoBehaviour
{
	public static bool myIsOn;
	public static Toggle myToggle;

	// Use this for initialization
	public virtual void Start()
	{
		// The fields are static, so if several instances exist, the one whose Start runs last
		// wins.
		myToggle = ( Toggle )GetComponent( "Toggle" );
		myIsOn = myToggle.isOn;
		myToggle.onValueChanged.AddListener( valueChanged );
	}

	// Update is called once per frame
	public virtual void Update()
	{
	}

	public static void valueChanged( bool myBool = false )
	{
		myIsOn = myToggle.isOn;

		Rules.valueChanged();
		DropdownScript.valueChanged( 0 );
	}
}
