using UnityEngine;

public class F16RagdollCont : MonoBehaviour
{
	public GameObject lookAtPos;

	void Awake() {
		// Takes an object tagged JetDestination when the component awakes.
		lookAtPos = GameObject.FindWithTag("JetDestination");
	}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
