using UnityEngine;

public class CrashController : MonoBehaviour
{
	public GameObject explosion; //explosion shown when the jet crashes into a building

	//Get Game Manager
	private GameObject GameMan;
	
	// Use this for initialization
	void Start () {
		GameMan = GameObject.Find("GameManager");
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// On a solid collision, coins add 20 to Score and each star adds 1 to Star.
	/// </summary>
	void OnCollisionEnter(Collision col) {
		//Building Crash
		if (col.gameObject.tag == "Obsticle") {
			AudioSource.PlayClipAtPoint(Resources.Load("BLASTNEW") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			//Stop jet movements
			GetComponent<AeroplaneUserControl2Axis>().enabled = false;
			GetComponent<AeroplaneController>().enabled = false;
			explosion.SetActive(true);
			GameMan.SendMessage("LevelFailByTime");
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			// Attack is saved as 1 to record the crash.
			PlayerPrefs.SetInt("Attack",1);
		}
		
		//Coin Collection
		if (col.gameObject.tag == "Coins") {
			Destroy(col.gameObject);
			Debug.Log("Coint Collected");
			PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score")+20);
			GameMan.SendMessage("UpdateCoinsAndStar");
		}

		//Star Collection
		if (col.gameObject.tag == "Star") {
			Destroy(col.gameObject);
			Debug.Log("Stars Collected");
			PlayerPrefs.SetInt("Star", PlayerPrefs.GetInt("Star")+1);
			GameMan.SendMessage("UpdateCoinsAndStar");
			
		}
	}
}
