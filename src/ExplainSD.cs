using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// The text that shows the explanation of the subject picked in the subject dropdown.
/// </summary>
[Serializable]
public class ExplainSD : MonoBehaviour {
	public static Text myText;

	public virtual void Start () {
		myText = (Text) this.GetComponent("Text");
	}

	public virtual void Update () {
	}
}
