/*
 * Moves the object forward at a constant 2 units per second while axis input banks and pitches it,
 * with every rate scaled by frame time.
 */
using UnityEngine;

public class AirCraftControl : MonoBehaviour {

	// Use this for initialization
		void Start () {

		}

		// Update is called once per frame
		void Update () {
		// Positive horizontal input yaws and rolls around world axes. Negative input uses the same
		// rates with both signs flipped.
		if (Input.GetAxis("Horizontal")>0)
		{
			
			transform.Rotate(0,2*Time.deltaTime,-10*Time.deltaTime,Space.World);	
			
		}
		
		if (Input.GetAxis("Horizontal")<0)
		{
			
			transform.Rotate(0,-2*Time.deltaTime,10*Time.deltaTime,Space.World);
		}
		
		if (Input.GetAxis("Vertical")>0)
		{
			// Pitch uses local axes, so it follows the current bank.
			transform.Rotate((10*Time.deltaTime),0,0);
			
		}
		
		if (Input.GetAxis("Vertical")<0)
		{
			transform.Rotate(-10*Time.deltaTime,0,0);
			
		}
		transform.Translate (Vector3.forward * 2 * Time.deltaTime);
		
		
		}
}
