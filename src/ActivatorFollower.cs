/*
 * Each frame, turns the AutoCam on or off from the saved PlayerStay preference. While the camera
 * is on, it spawns a Missile prefab loaded from Resources at this object's position.
 */
using UnityEngine;

public class ActivatorFollower : MonoBehaviour {
	public AutoCam autocam;
	public GameObject missileContainer;
			// Use this for initialization
	void Start () {
	
	}

			// Update is called once per frame
	void Update () {
				Debug.Log (rigidbody.velocity.z);
				// Only the exact string "false" enables the camera. Any other stored value, or a
				// missing key, disables it.
				if (PlayerPrefs.GetString ("PlayerStay") == "false") {
						if (autocam.enabled == false)
								autocam.enabled = true;
				} else {
						if (autocam.enabled == true)
								autocam.enabled = false;
				}

				// While the camera is enabled, one new Missile is created every frame, with no
				// cooldown.
				if (autocam.enabled == true) {
						Debug.Log (rigidbody.velocity.z);

						GameObject missileDrop = Instantiate (Resources.Load ("Missile"), transform.position, Quaternion.identity) as GameObject;
						missileDrop.transform.position = transform.position;
				}

		}
}
