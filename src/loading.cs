using UnityEngine;

public class loading : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 3 degrees each frame, so spin speed follows the frame rate.
		transform.Rotate(0, 3.0f, 0);
	}
	
}
