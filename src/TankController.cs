/*
 * Aims this object at a point 20 units past the "Player"-tagged object on z, retrying the lookup
 * while none exists; the firing flag lets one Fire cycle run at a time, so a shot goes out about
 * every 0.4 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TankController : MonoBehaviour {		
	GameObject Player;
	public GameObject missilePointObj;	
	Vector3 missilePoint;
	bool firing;
	
	void Start () {
		firing = false;	
		missilePoint = missilePointObj.transform.position;
		FindPlayer();
	}	
	void Update () {		
			FindAndLook();
	}
	
	void FindPlayer(){
		if(GameObject.FindWithTag("Player")!=null){
			Player = GameObject.FindWithTag("Player");
		}
	}
	
	void FindAndLook(){
		if (Player!=null) {
			transform.LookAt(new Vector3(Player.transform.position.x,Player.transform.position.y,Player.transform.position.z+20));			
			if(!firing){
				StartCoroutine("Fire");			
				firing=true;
			}
		}else{
			FindPlayer();
		}
	}		
	
	
	
	IEnumerator Fire(){
		yield return new WaitForSeconds (0.1f);
		
		// BroadcastMessage calls Fire on missilePointObj and on each of its children.
		missilePointObj.BroadcastMessage("Fire");
		Debug.Log ("firing");
		yield return new WaitForSeconds (0.3f);
		firing=false;		
	}
}
