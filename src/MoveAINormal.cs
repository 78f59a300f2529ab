using UnityEngine;

public class MoveAINormal : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Not scaled by deltaTime: 0.1 units per frame along local -z, so 6 units/s at 60 fps.
		transform.Translate (Vector3.forward * -0.1f);
	}
}
