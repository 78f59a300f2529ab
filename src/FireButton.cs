using UnityEngine;

public class FireButton : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only logs when Fire1 is pressed.
		if(CrossPlatformInput.GetButtonDown("Fire1")) {
			Debug.Log("Pressing");
		}
	}
}
