/*
 * Store screen that starts Google Play in-app purchases from three on-screen GUITexture buttons.
 * Start may hide the second and third buttons, based on saved plane lock flags and the count of
 * unlocked levels. Update then tests each left click against the three button rectangles, buys the
 * SKU at the matching index, and plays a click sound at the main camera.
 */
using System;
using UnityEngine;

public class JStore : MonoBehaviour {
	
	GUITexture Store_Text;
	GUITexture noads;
	GUITexture unlockguns;
	GUITexture unlockgunslevels;
	GUITexture Exit_BT;
	GUITexture Buy1;
	GUITexture Buy2;
	GUITexture Buy3;
	
	public GUITexture btn1;
	public GUITexture btn2;
	public GUITexture btn3;
	
	private Vector3 Store_Textpos = new Vector3 (0.4f, 0.85f, 2f);
	private Vector3 noadspos = new Vector3 (0.06f, 0.19f , 1f);
	private Vector3 unlockgunspos = new Vector3 (0.36f, 0.19f, 1f);
	private Vector3 unlockgunslevelspos = new Vector3 (0.66f, 0.19f, 1f);
	private Vector3 Exit_BTpos = new Vector3 (0f, 0f , 2f);
	private Vector3 Buy1pos = new Vector3 (0.11f, 0.15f, 1f);
	private Vector3 Buy2pos = new Vector3 (0.42f, 0.15f, 1f);
	private Vector3 Buy3pos = new Vector3 (0.71f, 0.15f, 1f);
	
	private bool onTimeclick = false;
	private bool mgamesclicked = false;

	
	
	public GameObject storeObj;

	
	
	// Use this for initialization
	void Start () {
		
		checkLocks ();
		
		onTimeclick = false;
		
	}
	
	
	/// <summary>
	/// btn2 is hidden only when all four saved flags, isPlaneLock2 through isPlaneLock5, equal the
	/// exact string "False". A missing key or any other text keeps the button shown.
	/// </summary>
	void checkLocks()
	{
		Debug.Log ( PlayerPrefs.GetString("isPlaneLock2") );
		Debug.Log ( PlayerPrefs.GetString("isPlaneLock3") );
		Debug.Log ( PlayerPrefs.GetString("isPlaneLock4") );
		Debug.Log ( PlayerPrefs.GetString("isPlaneLock5") );
		if ( ( PlayerPrefs.GetString("isPlaneLock2")=="False") && ( PlayerPrefs.GetString("isPlaneLock3")=="False") && ( PlayerPrefs.GetString("isPlaneLock4")=="False") && ( PlayerPrefs.GetString("isPlaneLock5")=="False")  ) {
			btn2.gameObject.SetActive(false);
		}
		// Same test as for btn2, plus at least 10 unlocked levels. For example, with every flag
		// "False" and LevelsUnlocked at 9, btn2 is hidden but btn3 stays shown.
		if ( ( PlayerPrefs.GetString("isPlaneLock2")=="False") && ( PlayerPrefs.GetString("isPlaneLock3")=="False") && ( PlayerPrefs.GetString("isPlaneLock4")=="False") && ( PlayerPrefs.GetString("isPlaneLock5")=="False")  && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10) {
			btn3.gameObject.SetActive(false);
		}
		
	}
	//Update 
	void Update ()
	{
		
		
		// Only the frame the button goes down counts, so holding it does not repeat the purchase.
		if(Input.GetMouseButtonDown(0))
		{
			
			// mousePosition is in screen pixels with a bottom-left origin, the same space as
			// GetScreenRect. The conversion to Vector2 drops z.
			MovingControls(Input.mousePosition);	
			
		}
		
		
		
		
	}

	
	
	void MovingControls(Vector2 position)
	{
		
		
		
		// The checks are separate ifs, not else-ifs, so a point inside overlapping rectangles
		// starts each matching purchase. Buttons map in order to allSkus[0], [1] and [2].
		if(btn1.GetScreenRect().Contains(position))
		{
			Debug.Log("Btn Click1");
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[0]);
			
			
			AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			
			onTimeclick = true;
			
		}
		if(btn2.GetScreenRect().Contains(position))
		{
			Debug.Log("Btn Click2");
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[1]);
			
			AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			
			onTimeclick = true;
			
		}
		if(btn3.GetScreenRect().Contains(position))
		{
			
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[2]);
			AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("Btn Click3");
			onTimeclick=true;
			
			
		}
	}
	
	
}
