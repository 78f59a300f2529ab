using UnityEngine;

public class DestroyerCont : MonoBehaviour
{
	private GameObject Player; //Player Game Object

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		//If player is dead camera will fly in front of player then look at it
		if(PlayerPrefs.GetString("PlayerStay") == "false") {
			// Player is only assigned once an object tagged pivot exists.
			FindPlayer();
			transform.LookAt(Player.transform);
			// The blend factor is deltaTime × 0.5, about 0.8% of the gap per frame at 60 fps. The
			// target is 10 right, 5 up and 55 back on z.
			transform.position = Vector3.Lerp(transform.position, new Vector3(Player.transform.position.x+10, Player.transform.position.y+5, Player.transform.position.z-55), Time.deltaTime * 0.5f);
		} else {
		}
	}

	//Find player Jets pivot
	private void FindPlayer() {
		if(GameObject.FindWithTag("pivot") != null) {
			Player = GameObject.FindWithTag("pivot");
		}
	}
}
