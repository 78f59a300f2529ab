using UnityEngine;

public class LSTweenHandler : MonoBehaviour {

	public GUISkin gskin;
	public float hSliderValue;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(-hSliderValue, 0, 0);
	}

	void OnGUI()
	{
		GUI.skin=gskin;
		// With a thumb size of 0.1 the value reaches at most 1.6, and Update shifts the object to
		// x = -value.
		hSliderValue = GUI.HorizontalScrollbar(new Rect(0, Screen.height * 0.78f, Screen.width, Screen.height/15), hSliderValue, 0.1f, 0.0f, 1.7f);
	}

	void OnEnable()
	{
		Debug.Log("Hids");
		hSliderValue=0f;
	}
}
