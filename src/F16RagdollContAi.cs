/*
 * Turns a jet into a passive physics body. Start disables its flight, audio, reset, gear, AI and
 * waypoint components and clears isKinematic. Update then eases the jet toward a point 5 units
 * along z from lookAtPos, which must already be assigned.
 */
using UnityEngine;

public class F16RagdollContAi : MonoBehaviour
{
	public GameObject lookAtPos;
	public AeroplaneController ac;
	public AeroplaneControlSurfaceAnimator aa;
	public AeroplaneAudio aaudio;
	public ObjectResetter or;
	public LandingGear lg;
	public AeroplaneAIControl aic;
	public WaypointProgressTracker wpt;
	
	void Awake() {
	}
	
	// Use this for initialization
	void Start ()
	{
		DisableAllScript();
		rigidbody.isKinematic = false;
	}
	
	void DisableAllScript() {
		ac.enabled = false;
		aa.enabled = false;
		aaudio.enabled = false;
		or.enabled = false;
		lg.enabled = false;
		aic.enabled = false;
		wpt.enabled = false;
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		// With a deltaTime of 0.02 the factor is 0.005, so the jet covers 0.5% of the remaining
		// gap each frame.
		transform.position = Vector3.Lerp(transform.position, new Vector3(lookAtPos.transform.position.x, lookAtPos.transform.position.y, lookAtPos.transform.position.z+5.0f), Time.deltaTime * 0.25f);
	}
}
