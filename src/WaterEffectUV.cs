/*
 * Scrolls the named texture on two water materials from one shared offset, which grows by
 * uvAnimationRate times frame time each LateUpdate; the default rate (1, 0) moves it one texture
 * width per second along x.
 */
using UnityEngine;

public class WaterEffectUV : MonoBehaviour {
	public int  materialIndex= 0;
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";
	
	Vector2 uvOffset = Vector2.zero;
	
	
	public Material waterPng;
	public Material waterPng2;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void LateUpdate() {
		uvOffset += ( uvAnimationRate * Time.deltaTime );

		waterPng.SetTextureOffset( textureName, uvOffset );
		waterPng2.SetTextureOffset( textureName, uvOffset );
	}
}
