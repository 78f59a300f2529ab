using UnityEngine;
public class ArrowLookAt : MonoBehaviour
{
	private GameObject lookatObj; //The Object that this arrow is following

	void Start ()
	{
		LookTheArrow();
	}
	
	//Find the next ring that arrow needs to follow
	private void LookTheArrow() {
		// Rings are checked from Ring1 to Ring8, so the arrow points at the lowest-numbered ring
		// still in the scene.
		if (GameObject.Find("Ring1") != null) {
			lookatObj = GameObject.Find("Ring1");
		} else if (GameObject.Find("Ring2") != null) {
			lookatObj = GameObject.Find("Ring2");
		} else if (GameObject.Find("Ring3") != null) {
			lookatObj = GameObject.Find("Ring3");
		} else if (GameObject.Find("Ring4") != null) {
			lookatObj = GameObject.Find("Ring4");
		} else if (GameObject.Find("Ring5") != null) {
			lookatObj = GameObject.Find("Ring5");
		} else if (GameObject.Find("Ring6") != null) {
			lookatObj = GameObject.Find("Ring6");
		} else if (GameObject.Find("Ring7") != null) {
			lookatObj = GameObject.Find("Ring7");
		} else if (GameObject.Find("Ring8") != null) {
			lookatObj = GameObject.Find("Ring8");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// A destroyed ring tests false here, which starts a search for the next ring.
		if(lookatObj) {
			transform.LookAt(lookatObj.transform);
		} else {
			LookTheArrow();
		}
	}
}
