using UnityEngine;

public class forceAddTest : MonoBehaviour {

	GameObject Player;
	float xvalue;
	float zvalue;
	// Use this for initialization
	void Start () {
		FindPlayer ();
		
	}
	
	// Update is called once per frame
	void Update () {
		// A player spawned after Start is looked for again each frame until it is found.
		if (Player == null) { FindPlayer (); return; }
		// Lerp clamps t to 0..1, so 9 lands exactly on the player each frame.
		transform.position = Vector3.Lerp(transform.position, Player.transform.position, 9f);
	}
	void FindPlayer(){
		if (GameObject.FindWithTag("Player") != null)
		{
			Player = GameObject.FindWithTag("Player");
		}
	}
}
