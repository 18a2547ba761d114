using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Swaps this object's GraphicRaycaster for an OVRRaycaster so the dropdown list can be used with
/// the VR pointer.
/// </summary>
public class DdownTemplateVR : MonoBehaviour {

	public GameObject pointer;

	void Awake ()
	{
		GraphicRaycaster gr = GetComponent<GraphicRaycaster>();
		// Only objects that have a GraphicRaycaster are converted.
		if (gr != null)
		{
			gr.enabled = false;
			OVRRaycaster ovrcast = gameObject.AddComponent<OVRRaycaster>();
			ovrcast.pointer = pointer;
			ovrcast.blockingObjects = GraphicRaycaster.BlockingObjects.All;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
