/*
 * Finds the avatar's Animator and body meshes at startup and exposes them in static fields that
 * other scripts read, most often anim. Start fetches children by fixed index: with isFBX true the
 * ball sits ten levels deep and the two meshes are children 2 and 3, so reordering the hierarchy
 * changes what is found. changeMesh then makes one of the two skinned meshes visible.
 */
using UnityEngine;
using System;

[Serializable]
public class Default0Change : MonoBehaviour {
	public static Animator anim;

	public              GameObject myMesh;
	public              GameObject myMesh2;
	public static bool hideMesh = false;  

	public              GameObject myBall;


	public              GameObject myPlaneQi;

	public static Renderer meshRender;
	public static Renderer mesh2Render;
	public static Renderer ballRender;
    public static Renderer planeQiRender;

	public static SkinnedMeshRenderer skinMeshRender;
	public static SkinnedMeshRenderer skinMesh2Render;

	public Vector3 ballNow;
	public Vector3 ballThen;

	public static bool saidNeutral = false;
	public static int waitToSayNeutral = 2;

	public static bool isFBX = true; 

	public static Material[] mats;

	public virtual void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;  //don't sleep!!!

		anim = (Animator) this.GetComponent("Animator");
		print("Def0Change.js Start() anim=" + anim);

		// With isFBX false, myMesh2 is not assigned here, so the mesh2 lookups below rely on
		// whatever the Inspector holds.
		if (!isFBX) {
			myBall = transform.GetChild(1).gameObject;

			myMesh       = transform.GetChild(2).gameObject;
		}
		else {  //FBX
			myBall = transform.GetChild(0).GetChild(0).GetChild(0).GetChild(2).GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).gameObject;

			myMesh       = transform.GetChild(2).gameObject;

			myMesh2       = transform.GetChild(3).gameObject;
		}

		meshRender       = (Renderer) myMesh.GetComponent("Renderer");
		mesh2Render      = (Renderer) myMesh2.GetComponent("Renderer");
		ballRender       = (Renderer) myBall.GetComponent("Renderer");

		ballRender.enabled = false; //don't show target ball by default

		skinMeshRender  = (SkinnedMeshRenderer)meshRender.GetComponent("SkinnedMeshRenderer");
		skinMesh2Render = (SkinnedMeshRenderer)mesh2Render.GetComponent("SkinnedMeshRenderer");

		 skinMeshRender.enabled = true;
	}  //Start

	public virtual void show() {
		hideMesh = false;
	}

	public virtual void hide() {
		hideMesh = true;
	}

	public virtual void Update () {

	}  //Update

	/// <summary>
	/// Index 0 shows the first mesh and any other value, negatives included, shows the second; both
	/// are disabled first so only one is visible.
	/// </summary>
	public static void  changeMesh (int meshIx ) {
		skinMeshRender.enabled  = false;
		skinMesh2Render.enabled = false;

		if (meshIx == 0) {
			skinMeshRender.enabled  = true;
		}
		else {
			skinMesh2Render.enabled = true;
		}
		
	}  //changeMesh()

	public static void  changeSit() {

	}  //changeSit()

	public static void changeSkinColor() {
	}  //changeSkinColor()
	
	public static void  Avatar1 () {
	}
	
	public static void  Avatar2 () {
	}
}
