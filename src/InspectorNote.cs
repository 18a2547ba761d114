using UnityEngine;
/**
For Unity script properties that you want to add inspector comments that look like the Unity help bubbles.
**/

public class InspectorNoteAttribute : PropertyAttribute
{
	public readonly string header;
	public readonly string message;
	/// <summary>
	/// Header is required; message defaults to an empty string.
	/// </summary>
	public InspectorNoteAttribute(string header, string message = "")
	{
    	this.header = header;
    	this.message = message;
	}
}

// inspector --Comment
public class InspectorCommentAttribute : PropertyAttribute
{
	public readonly string message;
	public InspectorCommentAttribute(string message = "")
	{
    	this.message = message;
	}
}
