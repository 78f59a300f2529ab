/*
 * Holds two control objects that can be hidden together, and spawns a control prefab from
 * Resources chosen by the saved ControlNo value.
 */
using UnityEngine;

public class ControlActivator : MonoBehaviour {	
	public GameObject steeringSliderObj;
	public GameObject tiltingObj;

	void Start () {
	}

	//Disable all controls
	void DisableControls() {
		steeringSliderObj.SetActive(false);
		tiltingObj.SetActive(false);
	}
	
	//The controller number is set in the menu's
	private void LoadControls() {
		// Every ControlNo value, including an unset 0, loads SteeringControl.
		switch(PlayerPrefs.GetInt("ControlNo"))	{		
			case 1:
				Instantiate(Resources.Load("SteeringControl"));
				break;
			case 2:
				Instantiate(Resources.Load("SteeringControl"));
				break;
			default:
				Instantiate(Resources.Load("SteeringControl"));
				break;
		}
	}
}
