/*
 * Handles the player entering trigger pickups. Coins and stars raise saved totals in PlayerPrefs,
 * and clocks ask the GameManager object for more time. Each pickup plays a sound at the main
 * camera and is destroyed. GameMan is found once in Start and then sent messages by name.
 */
using UnityEngine;

public class CollectCoin : MonoBehaviour {
	//Find the gameManager
	private GameObject GameMan;

	void Start () {
		GameMan = GameObject.Find("GameManager");
	}

	void Update () {

	}

	void OnTriggerEnter(Collider col) {
		//Coin collection
		if (col.gameObject.tag == "Coins") {
			AudioSource.PlayClipAtPoint(Resources.Load("COIN") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			Destroy(col.gameObject);
			Debug.Log("Coint Collected");
			// A missing Score key reads as 0, so the first coin stores 20, and a score of 40
			// becomes 60.
			PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score")+20);
			GameMan.SendMessage("UpdateCoinsAndStar");
			
		}
		//Star collection
		if (col.gameObject.tag == "Star") {
			Destroy(col.gameObject);
			AudioSource.PlayClipAtPoint(Resources.Load("COIN") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("Stars Collected");
			PlayerPrefs.SetInt("Star", PlayerPrefs.GetInt("Star")+1);
			GameMan.SendMessage("UpdateCoinsAndStar");
			
		}
		//Clock Collection
		if(col.gameObject.tag == "Clock") {
			AudioSource.PlayClipAtPoint(Resources.Load("COIN") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			GameMan.SendMessage("IncreaseTime");
			Destroy(col.gameObject);
		}
	}
}
