using UnityEngine;

public class GameObjActivator : MonoBehaviour {
	public GameObject activateObj,deactivateObj;

	// Use this for initialization
	void Start () {
		// The object to activate starts hidden.
		if(activateObj!=null)
		activateObj.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only colliders tagged "Player" switch the objects, and either target may be left empty.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag=="Player"){
			if(activateObj!=null)
				activateObj.SetActive(true);
			if(deactivateObj!=null)
			deactivateObj.SetActive(false);
		}
	}
}
