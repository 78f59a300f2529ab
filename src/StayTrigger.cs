/*
 * Holds the BoundaryZero preference at 1 while the player is inside this trigger and at 0
 * otherwise, starting from 0 in Start.
 */
using UnityEngine;

public class StayTrigger : MonoBehaviour {
    bool stay;
	// Use this for initialization
	void Start () {
        PlayerPrefs.SetInt("BoundaryZero", 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerStay(Collider col)
    {
        // The stay flag limits the write to once per entry rather than once every physics step.
        if (col.gameObject.tag == "Player"&&!stay)
        {
            Debug.Log("Stay In");
            PlayerPrefs.SetInt("BoundaryZero", 1);
            stay = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player"&&stay)
        {
            Debug.Log("Stay Out");
            PlayerPrefs.SetInt("BoundaryZero", 0);
            stay = false;
        }
    }

}
