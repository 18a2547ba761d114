/*
 * Shows this object's renderer only while the avatar's Animator has its sit flag set, rechecking
 * every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class Box : MonoBehaviour {
	public Renderer render;

	public virtual void Start () {
		render = (Renderer) this.GetComponent("Renderer");
		render.enabled = false;
	}

	public virtual void Update () {
		render.enabled = Default0Change.anim.GetBool("sit");
	}
}
