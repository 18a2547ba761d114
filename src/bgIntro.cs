/*
 * Lets other scripts show or hide the intro background image through static calls; Start must
 * cache the image first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class bgIntro : MonoBehaviour
{
	public static Image myImage;

	public virtual void Start()
	{
		myImage = (Image) gameObject.GetComponent("Image");
	}

	public virtual void Update()
	{
	}

	public static void show()
	{
		myImage.enabled = true;
	}

	public static void hide()
	{
		myImage.enabled = false;
	}
}
