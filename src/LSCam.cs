/*
 * Turns RotateMe about its vertical axis while the mouse button is held, based on how far the
 * pointer has moved sideways from where the press began. Past 20 px to the right it turns by -2
 * degrees each frame, and past 20 px to the left by +2.
 */
using UnityEngine;

public class LSCam : MonoBehaviour {
	public GameObject RotateMe;
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private int count=0;
	public GameObject World;
	private int xSize=20;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Swipe();
	}

	public void  Swipe()
	{
		if(Input.GetMouseButton(0))
		{
			// Only the first held frame records the press point.
			if(count==0)
			{
				firstPressPos=new Vector2(Input.mousePosition.x,Input.mousePosition.y);
				count=1;
			}
				secondPressPos=new Vector2(Input.mousePosition.x,Input.mousePosition.y);
				if(secondPressPos.x >=firstPressPos.x+xSize)
				{
					// The turn is applied every frame, so rotation speed follows the frame rate.
					RotateMe.transform.Rotate(Vector3.up * -2);
				}

				if(secondPressPos.x  <=firstPressPos.x-xSize)
				{
					RotateMe.transform.Rotate(Vector3.up * 2);
				}
		}

		if(Input.GetMouseButtonUp(0))
		{
		
			count=0;
		}
		}
	
}
