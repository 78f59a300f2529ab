/*
 * Runs an on-screen engine start button drawn by a GUITexture. A click swaps the texture, sets the
 * static isEngineStart flag, takes the player's jet out of kinematic mode and moves the button off
 * screen. The jet is looked up each time by the name built from F16No.
 */
using UnityEngine;

public class EngineOnOff : MonoBehaviour
{
	public Texture  startTexture;
	public static bool isEngineStart;
	
	private float buildTexPageWidth=1280;
	private float buildTexPageHeight=800;


	void Start () {
		GuiTextureSizer(transform.guiTexture,120,200);
		isEngineStart = false;
		// One second after Start, the jet is made kinematic, which holds it until the button is
		// clicked.
		Invoke("OffKinematic",1);
	}
	
	void OffKinematic() {
		GameObject.Find("F16" + PlayerPrefs.GetInt("F16No") + "(Clone)").rigidbody.isKinematic = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.guiTexture.GetScreenRect().Contains(Input.mousePosition))
        {
            if (Input.GetMouseButtonDown(0))
            {               
				transform.guiTexture.texture = startTexture;
				isEngineStart = true;
				GameObject.Find("F16" + PlayerPrefs.GetInt("F16No") + "(Clone)").rigidbody.isKinematic = false;
				transform.position = new Vector3(20, 20, 20);
            }
        }
		// Brings the button back into view while it is off screen and either the engine has not
		// started or the jet is kinematic again.
		if((!isEngineStart && transform.position.x > 2) || (GameObject.Find("F16" + PlayerPrefs.GetInt("F16No") + "(Clone)").rigidbody.isKinematic && transform.position.x > 2)) {
			transform.position = new Vector3(0.89f, 0.35f, 10);
		}
		
	}
	
	//Set the texture gui size with custom sizes
	private void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight) {
		// Scales against a 1280x800 layout, so on a 1920x1080 screen a 120x200 texture becomes
		// 180x270 pixels.
		guitextureName.pixelInset = new Rect(0f,0f,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
	}
}
