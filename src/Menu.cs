/*
 * Drives the main menu scene, built from GUITexture buttons that are hit-tested by hand every
 * frame rather than through an event system. Start sizes every element against a 1280x800 design
 * page and parks it at an off-screen start position. It then slides in either the start menu or
 * the plane picker. Each page has a Tween method that moves its elements on screen and a DeTween
 * method that sends them back to the saved start positions. Page buttons call one DeTween, then
 * Invoke the next Tween 0.25 s later, guarded by the allowClick debounce. Chosen plane, chosen
 * level, sound and lock states live in PlayerPrefs for the loading scene to read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Menu : MonoBehaviour {

/// <summary>
/// Counts TweenMenu calls. Being static, it keeps counting across reloads of this scene for the
/// rest of the app session.
/// </summary>
public static int showedtimes=0;

public GUITexture noads;
public GUITexture rateus;

public GUITexture unlockallPlanes;
public GUITexture unlockalllvls;
/// <summary>
/// Static handle to the running menu. Each Start overwrites it with the latest instance.
/// </summary>
public static Menu instance;


/// <summary>
/// Mid grey at half alpha is the GUITexture neutral tint. clickColor darkens a pressed button until
/// the mouse is released.
/// </summary>
private Color defaultColor = new Color(0.5f,0.5f,0.5f,0.5f);
private Color clickColor = new Color(0.15f,0.15f,0.15f,0.5f);
/// <summary>
/// The last button darkened by a press. ButtonEvent restores only this one to defaultColor on
/// mouse-up.
/// </summary>
private GUITexture currentClickBtn;
public GUITexture playforPlaneGui;
public GUITexture closeGuiSL;
public GUITexture PlayGuiSL;

public GUITexture planPlyGui;
public GUITexture planLockGui;
	/// <summary>
	/// Debounce for page-switch buttons. It is cleared on press and set again by AllowClick 0.4 s
	/// later, which is longer than the 0.25 s wait before the next page starts tweening, so one tap
	/// starts one transition.
	/// </summary>
	private bool allowClick;
	public GUITexture bGTexture;
	public GUITexture tapToPlayGui;
	public GUITexture maintitleGui;
	public GUITexture bgDarkGui;	
	public GUITexture leadBoardGui;
	public GUITexture achGui;
	public GUITexture moreSMGui;
	public GUITexture playSMGui;
	public GUITexture storeSMGui;
	public GUITexture settSMGui;
	public GUITexture soundP;	
	public GUITexture soundOnGui;
	public GUITexture soundOffGui;
	public GUITexture closeGui;
	public GUITexture moreSetGui;
	public GUITexture boardSetGui;
	public GUITexture settTitle;
	public GUITexture daldalorPresentGui;
	public GUITexture glassSetgui;
	public GUITexture boardStoreGui;
	public GUITexture backStoreGui;
	public GUITexture moregameSTGUi;
	public GUITexture storeTitle;
	public GUITexture glassStoreGui;
	public GUITexture buy1;
	public GUITexture buy2;
	public GUITexture buy3;
	public GUITexture noadsBoardGui;
	public GUITexture unlockPlanBoardGui;
	public GUITexture unlockAllPLGui;
	public GUITexture pselTitile;
	public GUITexture backPSelGui;
	public GUITexture moreGamePSelGui;
	public GUITexture mainFrame;
	public GUITexture subFrame1;
	public GUITexture subFrame2;
	public GUITexture subFrame3;
	public GUITexture subFrame4;
	public GUITexture plane1Gui;
	public GUITexture plane2Gui;
	public GUITexture plane3Gui;
	public GUITexture plane4Gui;
	public GUITexture plane5Gui;
	/// <summary>
	/// Level map markers, indexed by level number. Start, TweenLevelPoint and DeTweenLevelPoint
	/// reach index 10, so the array needs at least 11 entries or those calls throw.
	/// </summary>
	public GUITexture[] levelPoint;
	public GUITexture selectPlaneGui;
	public GUITexture mapGui;
	public GUITexture moregameSLGui;
	public GUITexture homeSl;
	public GUITexture glassSLGui;
	public GUITexture boardSLGui;
	public GUIText HelpPopupText;
	public GUITexture regionLockGui;
	public GUITexture regionUnlockGui;

	/// <summary>
	/// Start positions in viewport units, where 0..1 spans the screen and z sets layering. Values
	/// such as -1, -1.5 and 1.5 park an element off screen, and each DeTween method slides its
	/// elements back to these same values.
	/// </summary>
	private Vector3 bGTexturePos = new Vector3(0,0,1.5f);
	private Vector3 bgDarkPos = new Vector3(0,0,1);
	private Vector3 tapTpPlayGuiPos = new Vector3(0.77f,-1,3);
	private Vector3 maintitlGuiPos = new Vector3(-1,0.4f,3);
	private Vector3 leadBoardGuiPos = new Vector3(0.82f,-1,2);
	private Vector3 achGuiPos = new Vector3(0.1f,-1,2);
	private Vector3 moreSMGuiPos = new Vector3(0,-1,2);
	private Vector3 storeSMGuiPos = new Vector3(0.6f,-1,2);
	private Vector3 settSMGuiPos = new Vector3(0.325f,-1,2);
	private Vector3 playSmGuiPos = new Vector3(0.7f,1,2);
	private Vector3 moreSetGuiPos = new Vector3(0.61f,-1,2);
	private Vector3 closeGuiPos = new Vector3(1.5f,0.66f,4);
	private Vector3 soundPPos = new Vector3(0.325f,-1,2);
	private Vector3 boardSetGuiPos = new Vector3(0.26f,0.25f,1.6f);
	private Vector3 settTitlePos = new Vector3(-1,0.83f,3);
	private Vector3 daldalorPreGuiPos = new Vector3(0.37f,0.46f,3);
	private Vector3 moregameSTGUiPos = new Vector3(0.61f,-1,2);
	private Vector3 backStoreGuiPos = new Vector3(0.325f,-1,2);
	private Vector3 boardStoreGuiPos = new Vector3(0.16f,0.19f,1.6f);
	private Vector3 storeTitlePos = new Vector3(-1,0.85f,3);
	private Vector3 noAdsBoardGuiPos = new Vector3(-1.5f,0.44f,5);
	private Vector3 unlockPlanBoardGuiPos = new Vector3(-1.5f,0.44f,5);
	private Vector3 unlockAllPLGuiPos = new Vector3(-1.5f,0.44f,5);
	private Vector3 buy1Pos = new Vector3(-1.5f,0.34f,4);
	private Vector3 buy2Pos = new Vector3(-1.5f,0.34f,4);
	private Vector3 buy3Pos = new Vector3(-1.5f,0.34f,4);
	private Vector3 backPSelGuiPos = new Vector3(-1,0.85f,3);
	private Vector3 moreGamePSelGuiPos = new Vector3(1.5f,0.85f,3);
	private Vector3 pselTitlePos = new Vector3(0.27f,1.5f,4);
	private Vector3 mainFramPos = new Vector3(-1.5f,0.22f,4);
	private Vector3 subFrame1Pos = new Vector3(1.5f,0.5f,4);
	private Vector3 subFrame2Pos = new Vector3(1.5f,0.5f,4);
	private Vector3 subFrame3Pos = new Vector3(1.5f,0.13f,4);
	private Vector3 subFrame4Pos = new Vector3(1.5f,0.13f,4);
	private Vector3 plane1GuiPos = new Vector3(-1.5f,0.34f,6);
	private Vector3 plane2GuiPos = new Vector3(1.5f,0.52f,6);
	private Vector3 plane3GuiPos = new Vector3(1.5f,0.52f,6);
	private Vector3 plane4GuiPos = new Vector3(1.5f,0.145f,6);
	private Vector3 plane5GuiPos = new Vector3(1.5f,0.145f,6);
	private Vector3 playforPlanPos = new Vector3(0.34f,0.25f,8);
	/// <summary>
	/// On-map spots for markers 1 to 10, used as x/y targets by TweenLevelPoint.
	/// </summary>
	private Vector3 levelPoint1Pos = new Vector3(0.05f,0.53f,4);
	private Vector3 levelPoint2Pos = new Vector3(0.13f,0.83f,4);
	private Vector3 levelPoint3Pos = new Vector3(0.35f,0.76f,4);
	private Vector3 levelPoint4Pos = new Vector3(0.423f,0.41f,4);
	private Vector3 levelPoint5Pos = new Vector3(0.61f,0.15f,4);
	private Vector3 levelPoint6Pos = new Vector3(0.65f,0.5f,4);
	private Vector3 levelPoint7Pos = new Vector3(0.79f,0.46f,4);
	private Vector3 levelPoint8Pos = new Vector3(0.77f,0.72f,4);
	private Vector3 levelPoint9Pos = new Vector3(0.56f,0.9f,4);
	private Vector3 levelPoint10Pos = new Vector3(0.89f,0.82f,4);
	private Vector3 moreGameSlGuiPos = new Vector3(1.5f,0.02f,3);
	private Vector3 backSLGuiPos = new Vector3(-1.5f,0.02f,3);
	private Vector3 mapGuiPos = new Vector3(0,0,2);
	
private static Dictionary<string,int> ax,ay;
/// <summary>
/// Design page the pixel sizes below were authored for. GuiTextureSizer scales each size by the
/// real screen size over these values.
/// </summary>
private float buildTexPageWidth=1280,buildTexPageHeight=800;

	///////////////////////////////

void Awake(){


	// Counts scene awakenings. On the third one it shows the alert and resets, so the counter goes
	// 1, 2, 3, alert, then 0, and the cycle repeats. Being static, it survives scene reloads.
	NativeAlertExample.noadsshowtimes	++;

	if (NativeAlertExample.noadsshowtimes>=3) {
		NativeAlertExample.noadsShowAlert ();
		NativeAlertExample.noadsshowtimes =0;
		}


}

/// <summary>
/// Lays out every page, applies the saved lock states, then decides which page slides in first.
/// </summary>
void Start()
{

// instance is set in Start, not Awake, so other scripts can only use it after this Start has run.
instance = this;

// The no-ads and rate buttons slide to the bottom corners (x 0.1 and 0.8) after a 0.6 s delay, the
// same delay every page tween uses.
iTween.MoveTo(noads.gameObject,iTween.Hash("x",0.1f,"y",0.02f,"z",2,"time",1,"delay",0.6));
iTween.MoveTo(rateus.gameObject,iTween.Hash("x",0.8f,"y",0.02f,"z",2,"time",1,"delay",0.6));
		
// 100x100 design pixels. On a 1920x1080 screen this becomes 150x135 pixels.
GuiTextureSizer(noads,100,100);
GuiTextureSizer(rateus,100,100);
GuiTextureSizer(selectPlaneGui,416.5f,44.2f);

// Starts enabled so the first page-switch tap is accepted without waiting.
allowClick = true;
	
StartNotification();

OnTimeLockPlane();

// The Set* calls must come before any Tween or DeTween. They place each element at its parked
// position, which is the position the DeTween targets return to.
SetMenuTextures();
SetStartMenuTexture();
SetSettingTexture();
SetStoreTexture();
SetPlaneSelPage();
SetSLTextures();

	// Any value other than "Lcom", including a missing key on first launch, opens the start menu.
	// Otherwise the other pages are parked and the plane picker opens directly. TweenStartMenu and
	// TweenPlaneSelPage both rewrite ComeFrom to "Menu", so the shortcut applies once per return.
	if (PlayerPrefs.GetString("ComeFrom")!="Lcom") {
		Debug.Log("Executed Un");
		TweenStartMenu();
	}
	else
	{
		DeTweenStartMenu();
		DeTweenStorePage();
		DeTweenSettingPage();
		TweenPlaneSelPage();
	}	
		// Must run before the marker textures are refreshed below, so that a first launch already
		// shows the freshly locked regions.
		FirstTimeLockRegion();
		
// Region 1 is forced open on every start, whatever was saved.
PlayerPrefs.SetString("isRegionLock1","false");
		
// Refreshes each marker's lock texture from its saved key. The i<=10 guard caps this at indexes
// 0..10 even when more markers exist.
for (int i = 0;i<levelPoint.Length;i++)
{
	if(i<=10)
{
CheckLocksForRegion(i);
	}
}
}
/// <summary>
/// Writes "false" for region keys 0 through 11. Marker textures reflect these keys only when
/// CheckLocksForRegion runs.
/// </summary>
public void UnlockRegions(){

for (int i = 0;i<12;i++)
{
PlayerPrefs.SetString("isRegionLock"+i.ToString(),"false");
}

}
/// <summary>
/// Empty. Start calls it once.
/// </summary>
void StartNotification()
{
	
	}
/// <summary>
/// Empty. Update calls it every frame before input handling.
/// </summary>
void ClearNotification()
{
	
	}

/// <summary>
/// All menu input is polled here, once per frame.
/// </summary>
void Update()
{
	ClearNotification();	
	ButtonEvent();
}

/// <summary>
/// Each button is checked by testing whether its pixel screen rect holds the mouse position on the
/// frame the left button goes down. Every check runs every frame whichever page is showing. Buttons
/// parked off screen cannot match, but buttons that are only faded out still can.
/// </summary>
void ButtonEvent()
{
	
	
	// Releasing anywhere restores the tint of the last pressed button.
	if (Input.GetMouseButtonUp(0)) {
		if (currentClickBtn!=null) {
			currentClickBtn.color = defaultColor;
		}
	}
	// Starts the purchase of the first product in the in-app product list.
	if (noads.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	
	Debug.Log ("Noads");
	
	GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[0]);
		
	}
	// Opens the app's own store listing.
	if (rateus.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	
	Debug.Log ("rateus");
	
	Application.OpenURL("market://details?id=com.thegame.f14planes");
	
	
	}
    // Purchase of the fourth product in the list. This button is made active only while the level
    // map is open (TweenLevelPoint).
    if (unlockalllvls.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	
	Debug.Log ("unlockalllevels");
	
	GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[3]);
	
	}


	
	// Not gated by allowClick. Darkens the button, parks it, and re-runs the start-menu tween 0.25
	// s later.
	if (tapToPlayGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
	tapToPlayGui.color =clickColor;
	currentClickBtn = tapToPlayGui;
	DeTweenMenu();		
	Invoke("TweenStartMenu",0.25f);
	}
	//////////////SETTINGS ////////////////////
	if (settSMGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)&&allowClick) {
		// Every page-switch button follows the same order: block clicks for 0.4 s, play the click
		// sound, darken the button, send the current page off, then Invoke the target page 0.25 s
		// later so the outgoing tweens are queued first.
		allowClick=false;
		Invoke("AllowClick",0.4f);
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		settSMGui.color =clickColor;
		currentClickBtn = settSMGui;
    	DeTweenStartMenu();
		Invoke("TweenSettingPage",0.25f);
	}
	// Settings close button, back to the start menu.
	if (closeGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)&&allowClick) {
		allowClick=false;
		Invoke("AllowClick",0.4f);
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		closeGui.color =clickColor;
		currentClickBtn = closeGui;
    	DeTweenSettingPage();
		Invoke("TweenStartMenu",0.25f);
	}
	// The sound button flips "Sound" between On and Off; an unset value counts as On.
	if (soundP.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
		// Only an exact "Off" counts as off.
		if (PlayerPrefs.GetString("Sound")=="Off") {
			PlayerPrefs.SetString("Sound","On");
			// Copies the texture from the hidden on/off template. AudioListener.volume mutes or
			// restores all audio globally, not just this scene's sources.
			soundP.texture = soundOnGui.texture;
			AudioListener.volume = 1;
		} else {
			PlayerPrefs.SetString("Sound","Off");
			soundP.texture = soundOffGui.texture;
			AudioListener.volume = 0;
		}
	}
	/////////////// STORE PAGE ///////////////////
	if (storeSMGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)&&allowClick) {
		// Start menu to store.
		allowClick=false;
		Invoke("AllowClick",0.4f);
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		storeSMGui.color =clickColor;
		currentClickBtn = storeSMGui;
    	DeTweenStartMenu();
		Invoke("TweenStorePage",0.25f);
	}
	// Store back to start menu.
	if (backStoreGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)&&allowClick) {
		allowClick=false;
		Invoke("AllowClick",0.4f);
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		backStoreGui.color =clickColor;
		currentClickBtn = backStoreGui;
    	DeTweenStorePage();
		Invoke("TweenStartMenu",0.25f);
	}
/////////////// PlANE SELECT PAGE //////////////////
	if (playSMGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)&&allowClick) {
		// Start menu play button to the plane picker.
		allowClick=false;
		Invoke("AllowClick",0.4f);
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		playSMGui.color =clickColor;
		currentClickBtn = playSMGui;
    	DeTweenStartMenu();
		Invoke("TweenPlaneSelPage",0.25f);
	}	
		// Plane picker back to start menu.
		if (backPSelGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)&&allowClick) {
		allowClick=false;
		Invoke("AllowClick",0.4f);
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		backPSelGui.color =clickColor;
		currentClickBtn = backPSelGui;
    	DeTweenPlaneSelPage();
		Invoke("TweenStartMenu",0.25f);
	}	
	// SL Page
	if (homeSl.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)&&allowClick) {
		// Level map home button. DeTweenSLPage also closes the task board and clears its text
		// before the start menu returns.
		allowClick=false;
		Invoke("AllowClick",0.4f);
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		
		homeSl.color =clickColor;
		currentClickBtn = homeSl;
    	DeTweenSLPage();
		Invoke("TweenStartMenu",0.25f);
	}	

// Plane picker and level map taps are handled by these helpers with the same per-frame hit test.
CheckPlaneSelectionLogic();
CheckLevelSelection();	


	///////////// Other Button ///////////////
	if (leadBoardGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		Debug.Log ("At Leadboard");
	}
	if (achGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
	Debug.Log ("At Ach");
	}
	// Opens a publisher search in the device's store app. The store page, level map and plane
	// picker "more games" buttons below do the same.
	if (moreSMGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
	
	Debug.Log ("More Game");
	Application.OpenURL("market://search?q=pub:The Game Company");

	}
	// This settings button only plays the click and logs.
	if (moreSetGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
	
	Debug.Log ("More Game2");
	}
	if (moregameSTGUi.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
	
	Debug.Log ("More Game3");
	Application.OpenURL("market://search?q=pub:The Game Company");

	}
	if (moregameSLGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
	
	Debug.Log ("More Game4");
	Application.OpenURL("market://search?q=pub:The Game Company");

	}
	if (moreGamePSelGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
	AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
	
	Debug.Log ("More Game");
	Application.OpenURL("market://search?q=pub:The Game Company");

	}

}

/// <summary>
/// Handles the level map. A marker tap stores its index as "Level", writes that level's task text
/// and fades in the board. The board's close and play buttons then act on that stored level.
/// </summary>
void CheckLevelSelection()
{

	for (int i = 0; i < levelPoint.Length; i++) {
			// The saved level equals the array index i, so marker 0 saves Level 0, for which
			// ShowTask leaves the text unchanged.
			if (levelPoint [i].GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
				AudioSource.PlayClipAtPoint ((AudioClip)(Resources.Load ("Click")), GameObject.FindWithTag ("MainCamera").transform.position);
				levelPoint [i].color = clickColor;
				currentClickBtn = levelPoint [i];
				Debug.Log ("LEvel" + i);

				// Persisted so the loading scene can read it. It is also re-read below each frame
				// to gate Play.
				PlayerPrefs.SetInt ("Level", i);
				ShowTask(i);
				TweenBoardSL ();

			}
		}

	if (closeGuiSL.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
		// The close button never moves, only fades, so its rect is live even while invisible. The
		// alpha test ignores taps until TweenBoardSL has faded it in: a 0.1 s delay, then a 0.5 s
		// fade.
		if(closeGuiSL.color.a>=0.1f){
		Debug.Log ("Map Click");
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		
		// Index 12 clears the task text.
		ShowTask(12);
		DeTweenBoardSL();
		}
	}

	// An unset key reads as 0.
	int ln=PlayerPrefs.GetInt("Level");

    // Play needs the stored level's region key to be anything but "true". For example, after a
    // first launch, Level 3 finds isRegionLock3 "true" and the tap is ignored, while Level 1 is
    // forced "false" by Start and proceeds.
    if (PlayGuiSL.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)&&PlayerPrefs.GetString("isRegionLock"+ln.ToString()) != "true") {
		if(PlayGuiSL.color.a>=0.1f){
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		Debug.Log ("Play Click");
		// Leaves the menu scene for the scene named "Loading".
		Application.LoadLevel("Loading");
		}
	}

}


/// <summary>
/// Reached 0.5 s after tapping a locked plane. It parks both the start menu and the plane picker
/// because the tap can come from the picker.
/// </summary>
void LoadStorePage()
{
			AudioSource.PlayClipAtPoint ((AudioClip)(Resources.Load ("Click")), GameObject.FindWithTag ("MainCamera").transform.position);
		storeSMGui.color = clickColor;
		currentClickBtn = storeSMGui;
		DeTweenStartMenu ();
        DeTweenPlaneSelPage();
		Invoke ("TweenStorePage", 0.25f);

}



/// <summary>
/// plane1Gui is the large showcase. Tapping a small slot swaps its texture with the showcase, and
/// the showcase texture's name alone decides which plane is locked-checked or chosen.
/// </summary>
void CheckPlaneSelectionLogic()
{	

// Starts the purchase of the second product in the in-app product list.
if (unlockallPlanes.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
   
	print("unlockallPlanes");
	
	GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[1]);
	
	}



	if (plane1Gui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		
	// Sets the play button texture to play or lock, based on the plane now in the showcase.
	CheckLocksForPlane();	
		
		playforPlaneGui.gameObject.SetActive(true);
		Debug.Log(playforPlaneGui.guiTexture.texture.name);
		// Compares the name of the texture just assigned, so the play template's texture must be
		// named "play". Any other name, such as the lock, sends the player to the store after 0.5
		// s.
		if(playforPlaneGui.guiTexture.texture.name!="play")
		{
			Invoke("LoadStorePage",0.5f);
		}
	}

	// Requires the button to be active and showing the play texture, so a locked plane's button
	// does nothing here.
	if (playforPlaneGui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)&&	playforPlaneGui.gameObject.activeInHierarchy && playforPlaneGui.guiTexture.texture.name=="play") {
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		playforPlaneGui.color = clickColor;
		currentClickBtn = playforPlaneGui;
		Debug.Log("Go To Map");
		CheckPAndLoadLevelSel();
	}
	///////
	if (plane2Gui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		
		// Hides the play button so the showcase must be tapped again to re-check the lock for the
		// newly shown plane.
		playforPlaneGui.gameObject.SetActive(false);
		// Swap example: with plane_01 in the showcase and plane02 in slot 2, a tap leaves plane02
		// showcased and plane_01 in the slot. A second tap swaps them back.
		Texture plane1Texture = plane1Gui.guiTexture.texture;
		Texture plane2Texture = plane2Gui.guiTexture.texture;
		
		plane2Gui.guiTexture.texture = plane1Texture;
		plane1Gui.guiTexture.texture = plane2Texture;
  
	}
	if (plane3Gui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		
		playforPlaneGui.gameObject.SetActive(false);
		Texture plane1Texture = plane1Gui.guiTexture.texture;
		Texture plane2Texture = plane3Gui.guiTexture.texture;
		
		plane3Gui.guiTexture.texture = plane1Texture;
		plane1Gui.guiTexture.texture = plane2Texture;
  
	}
	if (plane4Gui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		
		playforPlaneGui.gameObject.SetActive(false);
		Texture plane1Texture = plane1Gui.guiTexture.texture;
		Texture plane2Texture = plane4Gui.guiTexture.texture;
		
		plane4Gui.guiTexture.texture = plane1Texture;
		plane1Gui.guiTexture.texture = plane2Texture;
  
	}
	if (plane5Gui.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)) {
		AudioSource.PlayClipAtPoint((AudioClip)(Resources.Load("Click")), GameObject.FindWithTag("MainCamera").transform.position);
		
		playforPlaneGui.gameObject.SetActive(false);
		Texture plane1Texture = plane1Gui.guiTexture.texture;
		Texture plane2Texture = plane5Gui.guiTexture.texture;
		
		plane5Gui.guiTexture.texture = plane1Texture;
		plane1Gui.guiTexture.texture = plane2Texture;
  
	}
}

/// <summary>
/// Plane 1 is written "False" on every start. Only while the flag is 0 are planes 2 to 5 locked,
/// and setting the flag to 1 keeps later unlocks from being undone. Values here are "True"/"False",
/// unlike the lower-case region keys.
/// </summary>
void OnTimeLockPlane()
{
PlayerPrefs.SetString("isPlaneLock1","False");
	if (PlayerPrefs.GetInt("OnTimeLockPlane")==0)
	{
		for (int i = 2;i<6;i++)
		{
		PlayerPrefs.SetString("isPlaneLock"+i.ToString(),"True");
			
		}
		PlayerPrefs.SetInt("OnTimeLockPlane",1);
	
	}
}

	/// <summary>
	/// Called by name through Invoke, 0.4 s after a page-switch press.
	/// </summary>
	private void AllowClick()
	{
		allowClick = true;
	}

/// <summary>
/// Only an exact "True" locks, so an unset key counts as unlocked.
/// </summary>
void CheckLockForPlane(int val)
{
	
Debug.Log(PlayerPrefs.GetString("isPlaneLock"+val.ToString()));
if(PlayerPrefs.GetString("isPlaneLock"+val.ToString())!="True")
{
playforPlaneGui.guiTexture.texture=planPlyGui.texture;
}
else
{
playforPlaneGui.guiTexture.texture=planLockGui.texture;
}
}

void CheckLocksForPlane()
{

// The names must match exactly, including the underscore in plane_01 and plane_05 but not in 02 to
// 04. Any other name falls back to plane 1's lock state.
switch (plane1Gui.guiTexture.texture.name)
{
case "plane_01":
		CheckLockForPlane(1);
	break;
	case "plane02":
		CheckLockForPlane(2);
	break;
	case "plane03":
		CheckLockForPlane(3);
	break;
	case "plane04":
		CheckLockForPlane(4);
	break;
	case "plane_05":
		CheckLockForPlane(5);
	break;
	default:
		CheckLockForPlane(1);
	break;

}

}

/// <summary>
/// Maps the showcase texture name to F16No 1 to 5, with 1 for unknown names, then opens the level
/// map with the usual park-then-invoke order.
/// </summary>
void CheckPAndLoadLevelSel()
{
			
switch (plane1Gui.guiTexture.texture.name)
{
           
	       case "plane_01":

		         PlayerPrefs.SetInt("F16No",1);
		         Debug.Log("Plane1 Selected");
                 DeTweenPlaneSelPage();
		         Invoke ("TweenSLPage", 0.25f);
			
			break;
			case "plane02":
			Debug.Log("Plane2 Selected");
			    PlayerPrefs.SetInt("F16No",2);    
				DeTweenPlaneSelPage();
		        Invoke ("TweenSLPage", 0.25f);
			
			break;
			case "plane03":
			Debug.Log("Plane3 Selected");
			    PlayerPrefs.SetInt("F16No",3);   
				DeTweenPlaneSelPage();
		        Invoke ("TweenSLPage", 0.25f);
			
			break;
			case "plane04":
			Debug.Log("Plane4 Selected");
			    PlayerPrefs.SetInt("F16No",4);    
				DeTweenPlaneSelPage();
		        Invoke ("TweenSLPage", 0.25f);
			
			break;
			case "plane_05":
			    Debug.Log("Plane5 Selected");
			    PlayerPrefs.SetInt("F16No",5);   
				DeTweenPlaneSelPage();
				Invoke ("TweenSLPage", 0.25f);
			
			break;	
			default:
			    Debug.Log("Unknown Selected");
			    PlayerPrefs.SetInt("F16No",1);   
				DeTweenPlaneSelPage();
				Invoke ("TweenSLPage", 0.25f);
			break;						


}

}

/// <summary>
/// Sent by PlaneSelection once a tap on the shown plane has stored F16No. Opens the map the same
/// way CheckPAndLoadLevelSel does.
/// </summary>
void PlaneClick()
{
DeTweenPlaneSelPage();
Invoke ("TweenSLPage", 0.25f);
}


/////////////////////////////////////
/////////////MENU PAGE//////////////
	void SetMenuTextures()
{

// Both backgrounds span the full screen in pixels, so they are not scaled by GuiTextureSizer.
bgDarkGui.pixelInset = new Rect(0,0,Screen.width,Screen.height);
bGTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);

bGTexture.transform.position = bGTexturePos; 

bgDarkGui.transform.position = bgDarkPos;
// Design sizes in pixels of the 1280x800 page, scaled to the current screen.
GuiTextureSizer(tapToPlayGui,244,40);
GuiTextureSizer(maintitleGui,978,478);
tapToPlayGui.transform.position = tapTpPlayGuiPos; 
maintitleGui.transform.position = maintitlGuiPos; 

}
/// <summary>
/// Fades the background in and slides the title to x 0.13, the same x the settings and store
/// DeTweens return it to.
/// </summary>
void TweenMenu()
{
showedtimes++;

iTween.FadeTo(bGTexture.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));
iTween.MoveTo(maintitleGui.gameObject,iTween.Hash("x",0.13f,"time",1,"delay",0.6));


}
/// <summary>
/// Moves tap-to-play to its parked y of -1, below the screen.
/// </summary>
void DeTweenMenu()
{
iTween.MoveTo(tapToPlayGui.gameObject,iTween.Hash("y",tapTpPlayGuiPos.y,"time",1,"delay",0.6));



}

/// <summary>
/// Sizes the start-menu buttons and parks them: the small ones at y -1 below the screen, the play
/// button at y 1 above it.
/// </summary>
void SetStartMenuTexture()
{
unlockalllvls.gameObject.SetActive(false);
GuiTextureSizer(leadBoardGui,69,69);
GuiTextureSizer(achGui,69,69);
GuiTextureSizer(moreSMGui,69,69);
GuiTextureSizer(storeSMGui,69,69);
GuiTextureSizer(settSMGui,69,69);
GuiTextureSizer(playSMGui,142,142);
leadBoardGui.transform.position = leadBoardGuiPos;
achGui.transform.position = achGuiPos;
moreSMGui.transform.position = moreSMGuiPos;
storeSMGui.transform.position = storeSMGuiPos;
settSMGui.transform.position = settSMGuiPos;
playSMGui.transform.position = playSmGuiPos;

}

/// <summary>
/// Shows the no-ads and rate buttons, records "Menu" as ComeFrom, and brings four small buttons to
/// y 0.02 and play to y 0.43.
/// </summary>
void TweenStartMenu()
{
	noads.gameObject.SetActive(true);
	rateus.gameObject.SetActive(true);
	
	PlayerPrefs.SetString("ComeFrom","Menu");
	
    TweenMenu();
	
	
	unlockalllvls.gameObject.SetActive(false);
	
iTween.MoveTo(leadBoardGui.gameObject,iTween.Hash("y",0.02f,"time",1,"delay",0.6));
iTween.MoveTo(achGui.gameObject,iTween.Hash("y",0.02f,"time",1,"delay",0.6));
iTween.MoveTo(storeSMGui.gameObject,iTween.Hash("y",0.02f,"time",1,"delay",0.6));
iTween.MoveTo(settSMGui.gameObject,iTween.Hash("y",0.02f,"time",1,"delay",0.6));
iTween.MoveTo(playSMGui.gameObject,iTween.Hash("y",0.43f,"time",1,"delay",0.6));


}
/// <summary>
/// Only y is tweened back, so each button keeps its x from the position fields.
/// </summary>
void DeTweenStartMenu()
{
iTween.MoveTo(leadBoardGui.gameObject,iTween.Hash("y",leadBoardGuiPos.y,"time",1,"delay",0.6));
iTween.MoveTo(achGui.gameObject,iTween.Hash("y",achGuiPos.y,"time",1,"delay",0.6));
iTween.MoveTo(storeSMGui.gameObject,iTween.Hash("y",storeSMGuiPos.y,"time",1,"delay",0.6));
iTween.MoveTo(settSMGui.gameObject,iTween.Hash("y",settSMGuiPos.y,"time",1,"delay",0.6));
iTween.MoveTo(playSMGui.gameObject,iTween.Hash("y",playSmGuiPos.y,"time",1,"delay",0.6));

}

///////////// SETTING PAGE ////////////////
void SetSettingTexture()
{
// Sizes and parks the settings page: the title off screen left, close off screen right, sound and
// more below.
GuiTextureSizer(daldalorPresentGui,384,94);
GuiTextureSizer(soundP,69,69);
GuiTextureSizer(moreSetGui,69,69);
GuiTextureSizer(closeGui,69,69);
GuiTextureSizer(boardSetGui,646,394);
GuiTextureSizer(glassSetgui,646,394);

settTitle.transform.position = settTitlePos; 
moreSetGui.transform.position = moreSetGuiPos; 
daldalorPresentGui.transform.position = daldalorPreGuiPos; 
boardSetGui.transform.position = boardSetGuiPos; 
closeGui.transform.position = closeGuiPos; 
soundP.transform.position = soundPPos; 
}
/// <summary>
/// Hides the no-ads and rate buttons, fades the settings panel in, and fades the background and
/// title out so the panel stands alone.
/// </summary>
void TweenSettingPage()
{
	noads.gameObject.SetActive(false);
	rateus.gameObject.SetActive(false);
iTween.FadeTo(daldalorPresentGui.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));
iTween.MoveTo(settTitle.gameObject,iTween.Hash("x",0.51f,"time",1,"delay",0.6));
iTween.MoveTo(soundP.gameObject,iTween.Hash("y",0.02,"time",1,"delay",0.6));
iTween.MoveTo(moreSetGui.gameObject,iTween.Hash("y",0.02,"time",1,"delay",0.6));
iTween.MoveTo(closeGui.gameObject,iTween.Hash("x",0.72,"time",1,"delay",0.6));
iTween.FadeTo(boardSetGui.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.6));
iTween.FadeTo(glassSetgui.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.6));
iTween.FadeTo(bGTexture.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));	
iTween.MoveTo(maintitleGui.gameObject,iTween.Hash("x",maintitlGuiPos.x,"time",1,"delay",0.6));

}
/// <summary>
/// Mirrors TweenSettingPage, returning each element to its parked value and bringing the background
/// and title back.
/// </summary>
void DeTweenSettingPage()
{
	noads.gameObject.SetActive(true);
	rateus.gameObject.SetActive(true);
	iTween.FadeTo(daldalorPresentGui.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));
	iTween.MoveTo(settTitle.gameObject,iTween.Hash("x",settTitlePos.x,"time",1,"delay",0.6));
	iTween.MoveTo(soundP.gameObject,iTween.Hash("y",soundPPos.y,"time",1,"delay",0.6));
	iTween.MoveTo(moreSetGui.gameObject,iTween.Hash("y",moreSetGuiPos.y,"time",1,"delay",0.6));
	iTween.MoveTo(closeGui.gameObject,iTween.Hash("x",closeGuiPos.x,"time",1,"delay",0.6));
	iTween.FadeTo(boardSetGui.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));
	iTween.FadeTo(glassSetgui.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));
	iTween.FadeTo(bGTexture.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));		
	iTween.MoveTo(maintitleGui.gameObject,iTween.Hash("x",0.13,"time",1,"delay",0.6));
}

//////////// STORE PAGE /////////////////////
void SetStoreTexture()
{
// Sizes and parks the store. Boards and buy buttons wait at x -1.5, with the buy buttons on a
// lower layer (z 4) than the boards (z 5).
GuiTextureSizer(backStoreGui,69,69);
GuiTextureSizer(moregameSTGUi,69,69);
GuiTextureSizer(storeTitle,258,53);
GuiTextureSizer(glassStoreGui,839.8f,512.2f);
GuiTextureSizer(boardStoreGui,839.8f,512.2f);
GuiTextureSizer(noadsBoardGui,239,218);
GuiTextureSizer(unlockPlanBoardGui,239,218);
GuiTextureSizer(unlockAllPLGui,239,218);
GuiTextureSizer(buy1,100,73);
GuiTextureSizer(buy2,100,73);
GuiTextureSizer(buy3,100,73);

buy1.transform.position = buy1Pos; 
buy2.transform.position = buy2Pos; 
buy3.transform.position = buy3Pos; 
noadsBoardGui.transform.position = noAdsBoardGuiPos; 
unlockPlanBoardGui.transform.position = unlockPlanBoardGuiPos; 
unlockAllPLGui.transform.position = unlockAllPLGuiPos; 
backStoreGui.transform.position = backStoreGuiPos; 
moregameSTGUi.transform.position = moregameSTGUiPos; 

boardStoreGui.transform.position = boardStoreGuiPos; 
storeTitle.transform.position = storeTitlePos; 
}void TweenStorePage()
{

// Boards slide to x 0.2, 0.4 and 0.6, and each buy button lands 0.055 to the right of its board.
PlayerPrefs.SetString("ComeFrom","Menu");


iTween.MoveTo(storeTitle.gameObject,iTween.Hash("x",0.4f,"time",1,"delay",0.6));
iTween.MoveTo(moregameSTGUi.gameObject,iTween.Hash("y",0.02,"time",1,"delay",0.6));
iTween.MoveTo(backStoreGui.gameObject,iTween.Hash("y",0.02,"time",1,"delay",0.6));

iTween.FadeTo(boardStoreGui.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.6));
iTween.FadeTo(glassStoreGui.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.6));
iTween.FadeTo(bGTexture.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));	
iTween.MoveTo(maintitleGui.gameObject,iTween.Hash("x",maintitlGuiPos.x,"time",1,"delay",0.6));

iTween.MoveTo(noadsBoardGui.gameObject,iTween.Hash("x",0.2f,"time",1,"delay",0.6));
iTween.MoveTo(unlockPlanBoardGui.gameObject,iTween.Hash("x",0.4f,"time",1,"delay",0.6));
iTween.MoveTo(unlockAllPLGui.gameObject,iTween.Hash("x",0.6f,"time",1,"delay",0.6));

iTween.MoveTo(buy1.gameObject,iTween.Hash("x",0.255f,"time",1,"delay",0.6));
iTween.MoveTo(buy2.gameObject,iTween.Hash("x",0.455f,"time",1,"delay",0.6));
iTween.MoveTo(buy3.gameObject,iTween.Hash("x",0.655f,"time",1,"delay",0.6));

}
void DeTweenStorePage()
{
// Sends every store element back to its parked x or y and restores the background and title.
iTween.MoveTo(storeTitle.gameObject,iTween.Hash("x",storeTitlePos.x,"time",1,"delay",0.6));
iTween.MoveTo(moregameSTGUi.gameObject,iTween.Hash("y",moregameSTGUiPos.y,"time",1,"delay",0.6));
iTween.MoveTo(backStoreGui.gameObject,iTween.Hash("y",backStoreGuiPos.y,"time",1,"delay",0.6));

iTween.FadeTo(boardStoreGui.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));
iTween.FadeTo(glassStoreGui.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));
iTween.FadeTo(bGTexture.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));	
iTween.MoveTo(maintitleGui.gameObject,iTween.Hash("x",0.13,"time",1,"delay",0.6));

iTween.MoveTo(noadsBoardGui.gameObject,iTween.Hash("x",noAdsBoardGuiPos.x,"time",1,"delay",0.6));
iTween.MoveTo(unlockPlanBoardGui.gameObject,iTween.Hash("x",unlockPlanBoardGuiPos.x,"time",1,"delay",0.6));
iTween.MoveTo(unlockAllPLGui.gameObject,iTween.Hash("x",unlockAllPLGuiPos.x,"time",1,"delay",0.6));

iTween.MoveTo(buy1.gameObject,iTween.Hash("x",buy1Pos.x,"time",1,"delay",0.6));
iTween.MoveTo(buy2.gameObject,iTween.Hash("x",buy2Pos.x,"time",1,"delay",0.6));
iTween.MoveTo(buy3.gameObject,iTween.Hash("x",buy3Pos.x,"time",1,"delay",0.6));
}

////// PLANE SELECT PAGE //////////
void SetPlaneSelPage()
{
// The play button stays hidden until the showcase is tapped and the lock is checked.
playforPlaneGui.gameObject.SetActive(false);
GuiTextureSizer(playforPlaneGui,69,69);
GuiTextureSizer(backPSelGui,69,69);
GuiTextureSizer(moreGamePSelGui,69,69);
GuiTextureSizer(pselTitile,611,53);
GuiTextureSizer(pselTitile,611,53);
GuiTextureSizer(mainFrame,431,390);
GuiTextureSizer(subFrame1,253,231);
GuiTextureSizer(subFrame2,253,231);
GuiTextureSizer(subFrame3,253,231);
GuiTextureSizer(subFrame4,253,231);
GuiTextureSizer(plane1Gui,378,237);
GuiTextureSizer(plane2Gui,207,195);
GuiTextureSizer(plane3Gui,214,194);
GuiTextureSizer(plane4Gui,221,198);
GuiTextureSizer(plane5Gui,232,181);

// Level markers are sized here, though they belong to the level map.
for (int i = 0;i<levelPoint.Length;i++)
{
GuiTextureSizer(levelPoint[i],47,47);
}

playforPlaneGui.transform.position = playforPlanPos; 
pselTitile.transform.position = pselTitlePos; 
backPSelGui.transform.position = backPSelGuiPos; 
moreGamePSelGui.transform.position = moreGamePSelGuiPos; 
mainFrame.transform.position = mainFramPos; 
subFrame1.transform.position = subFrame1Pos; 
subFrame2.transform.position = subFrame2Pos; 
subFrame3.transform.position = subFrame3Pos; 
subFrame4.transform.position = subFrame4Pos; 
plane1Gui.transform.position = plane1GuiPos; 
plane2Gui.transform.position = plane2GuiPos; 
plane3Gui.transform.position = plane3GuiPos; 
plane4Gui.transform.position = plane4GuiPos; 
plane5Gui.transform.position = plane5GuiPos; 
}

/// <summary>
/// Invoked 1.8 s after the level map opens. It only prints.
/// </summary>
void LevelComAd()
{
print (" add in Level complete");   


}
/// <summary>
/// Every third opening of the picker shows an alert, using the same counter-and-reset cycle as
/// Awake.
/// </summary>
void TweenPlaneSelPage()
{
	noads.gameObject.SetActive(false);
	rateus.gameObject.SetActive(false);
	unlockalllvls.gameObject.SetActive(false);
	Debug.Log("Planes");
	
	NativeAlertExample.gunsshowtimes++;

	if (NativeAlertExample.gunsshowtimes>=3) {
		NativeAlertExample.ShowAlert ();
		NativeAlertExample.gunsshowtimes =0;
		}
	
	
	
PlayerPrefs.SetString("ComeFrom","Menu");
	
	//////// UNLOCK ALL PLANE
	
	unlockallPlanes.gameObject.SetActive(true);
    // The unlock-all-planes button is re-shown, moved to the bottom left and resized each time the
    // page opens.
    iTween.MoveTo(unlockallPlanes.gameObject,iTween.Hash("x", 0.18,"y",0.04f,"z",2,"time",1,"delay",0.6));
	GuiTextureSizer(unlockallPlanes,150,120);
	
	////////
	
iTween.MoveTo(pselTitile.gameObject,iTween.Hash("y",0.87f,"time",1,"delay",0.6));
iTween.MoveTo(moreGamePSelGui.gameObject,iTween.Hash("x",0.9f,"time",1,"delay",0.6));
iTween.MoveTo(backPSelGui.gameObject,iTween.Hash("x",0.02,"time",1,"delay",0.6));
iTween.FadeTo(bGTexture.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));	
iTween.MoveTo(maintitleGui.gameObject,iTween.Hash("x",maintitlGuiPos.x,"time",1,"delay",0.6));
// PLANES
iTween.MoveTo(mainFrame.gameObject,iTween.Hash("x",0.08f,"time",1,"delay",0.6));
// Frames form a 2x2 grid at x 0.48 and 0.72. Their rows come from the parked y values, 0.5 and
// 0.13.
iTween.MoveTo(subFrame1.gameObject,iTween.Hash("x",0.48f,"time",1,"delay",0.6));
iTween.MoveTo(subFrame2.gameObject,iTween.Hash("x",0.72f,"time",1,"delay",0.6));
iTween.MoveTo(subFrame3.gameObject,iTween.Hash("x",0.48f,"time",1,"delay",0.6));
iTween.MoveTo(subFrame4.gameObject,iTween.Hash("x",0.72f,"time",1,"delay",0.6));
iTween.MoveTo(plane1Gui.gameObject,iTween.Hash("x",0.1,"time",1,"delay",0.6));
iTween.MoveTo(plane2Gui.gameObject,iTween.Hash("x",0.5f,"time",1,"delay",0.6));
iTween.MoveTo(plane3Gui.gameObject,iTween.Hash("x",0.735f,"time",1,"delay",0.6));
iTween.MoveTo(plane4Gui.gameObject,iTween.Hash("x",0.49f,"time",1,"delay",0.6));
iTween.MoveTo(plane5Gui.gameObject,iTween.Hash("x",0.728f,"time",1,"delay",0.6));
}

/// <summary>
/// Opens the level map's markers. Every third opening shows an alert. Only markers 1 to 10 are
/// moved, so marker 0 stays wherever the scene placed it.
/// </summary>
void TweenLevelPoint()
{
noads.gameObject.SetActive(false);
rateus.gameObject.SetActive(false);
	
	unlockalllvls.gameObject.SetActive(true);

	NativeAlertExample.levelshowtimes++;

	if (NativeAlertExample.levelshowtimes>=3) {
		NativeAlertExample.ShowAlert1 ();
		NativeAlertExample.levelshowtimes =0;
		}

iTween.MoveTo(selectPlaneGui.gameObject,iTween.Hash("x",0.1,"time",1,"delay",0.6));


Invoke ("LevelComAd", 1.8f);


iTween.MoveTo(levelPoint[1].gameObject,iTween.Hash("x",levelPoint1Pos.x,"y",levelPoint1Pos.y,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[2].gameObject,iTween.Hash("x",levelPoint2Pos.x,"y",levelPoint2Pos.y,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[3].gameObject,iTween.Hash("x",levelPoint3Pos.x,"y",levelPoint3Pos.y,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[4].gameObject,iTween.Hash("x",levelPoint4Pos.x,"y",levelPoint4Pos.y,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[5].gameObject,iTween.Hash("x",levelPoint5Pos.x,"y",levelPoint5Pos.y,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[6].gameObject,iTween.Hash("x",levelPoint6Pos.x,"y",levelPoint6Pos.y,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[7].gameObject,iTween.Hash("x",levelPoint7Pos.x,"y",levelPoint7Pos.y,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[8].gameObject,iTween.Hash("x",levelPoint8Pos.x,"y",levelPoint8Pos.y,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[9].gameObject,iTween.Hash("x",levelPoint9Pos.x,"y",levelPoint9Pos.y,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[10].gameObject,iTween.Hash("x",levelPoint10Pos.x,"y",levelPoint10Pos.y,"time",1,"delay",0.6));
}
/// <summary>
/// Markers 1 to 5 leave to the bottom left and 6 to 10 to the top right. The label moves to x 1.
/// </summary>
void DeTweenLevelPoint(){
noads.gameObject.SetActive(false);
rateus.gameObject.SetActive(false);

	unlockalllvls.gameObject.SetActive(false);
	
iTween.MoveTo(selectPlaneGui.gameObject,iTween.Hash("x",1,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[1].gameObject,iTween.Hash("x",-1.5f,"y",-1.5f,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[2].gameObject,iTween.Hash("x",-1.5f,"y",-1.5f,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[3].gameObject,iTween.Hash("x",-1.5f,"y",-1.5f,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[4].gameObject,iTween.Hash("x",-1.5f,"y",-1.5f,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[5].gameObject,iTween.Hash("x",-1.5f,"y",-1.5f,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[6].gameObject,iTween.Hash("x",1.5f,"y",1.5f,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[7].gameObject,iTween.Hash("x",1.5f,"y",1.5f,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[8].gameObject,iTween.Hash("x",1.5f,"y",1.5f,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[9].gameObject,iTween.Hash("x",1.5f,"y",1.5f,"time",1,"delay",0.6));
iTween.MoveTo(levelPoint[10].gameObject,iTween.Hash("x",1.5f,"y",1.5f,"time",1,"delay",0.6));

}
/// <summary>
/// The purchase and play buttons are hidden at once. The rest slide back to their parked x.
/// </summary>
void DeTweenPlaneSelPage()
{
noads.gameObject.SetActive(true);
rateus.gameObject.SetActive(true);
		unlockallPlanes.gameObject.SetActive(false);
		playforPlaneGui.gameObject.SetActive(false);
iTween.MoveTo(pselTitile.gameObject,iTween.Hash("y",pselTitlePos.y,"time",1,"delay",0.6));
iTween.MoveTo(moreGamePSelGui.gameObject,iTween.Hash("x",moreGamePSelGuiPos.x,"time",1,"delay",0.6));
iTween.MoveTo(backPSelGui.gameObject,iTween.Hash("x",backPSelGuiPos.x,"time",1,"delay",0.6));
iTween.FadeTo(bGTexture.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));	
iTween.MoveTo(mainFrame.gameObject,iTween.Hash("x",mainFramPos.x,"time",1,"delay",0.6));

iTween.MoveTo(subFrame1.gameObject,iTween.Hash("x",subFrame1Pos.x,"time",1,"delay",0.6));
iTween.MoveTo(subFrame2.gameObject,iTween.Hash("x",subFrame2Pos.x,"time",1,"delay",0.6));
iTween.MoveTo(subFrame3.gameObject,iTween.Hash("x",subFrame3Pos.x,"time",1,"delay",0.6));
iTween.MoveTo(subFrame4.gameObject,iTween.Hash("x",subFrame4Pos.x,"time",1,"delay",0.6));
iTween.MoveTo(plane1Gui.gameObject,iTween.Hash("x",plane1GuiPos.x,"time",1,"delay",0.6));
iTween.MoveTo(plane2Gui.gameObject,iTween.Hash("x",plane2GuiPos.x,"time",1,"delay",0.6));
iTween.MoveTo(plane3Gui.gameObject,iTween.Hash("x",plane3GuiPos.x,"time",1,"delay",0.6));
iTween.MoveTo(plane4Gui.gameObject,iTween.Hash("x",plane4GuiPos.x,"time",1,"delay",0.6));
iTween.MoveTo(plane5Gui.gameObject,iTween.Hash("x",plane5GuiPos.x,"time",1,"delay",0.6));
}

void SetSLTextures()
{
			
			// Integer division: 1280 px wide gives size 36, and 1920 gives 54.
			HelpPopupText.fontSize=Screen.width/35;
			HelpPopupText.text=string.Empty;
	
GuiTextureSizer(glassSLGui,839.8f,315.2f);
GuiTextureSizer(boardSLGui,839.8f,315.2f);

GuiTextureSizer(moregameSLGui,69,69);
GuiTextureSizer(unlockalllvls,180,120);
GuiTextureSizer(homeSl,69,69);
GuiTextureSizer(closeGuiSL,69,69);
GuiTextureSizer(PlayGuiSL,69,69);
// The map covers the whole screen in pixels and is shown by fading its alpha.
mapGui.pixelInset = new Rect(0,0,Screen.width,Screen.height);
mapGui.transform.position = mapGuiPos;
homeSl.transform.position = backSLGuiPos; 
moregameSLGui.transform.position = moreGameSlGuiPos; 
}

/// <summary>
/// Fades the background out and the map in, brings in the map buttons, then the markers.
/// </summary>
void TweenSLPage()
{
   iTween.MoveTo(unlockalllvls.gameObject,iTween.Hash("x",0.35,"y",0.06,"time",1,"delay",0.6));

	iTween.FadeTo(bGTexture.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));
	iTween.FadeTo(mapGui.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));
	iTween.MoveTo(moregameSLGui.gameObject,iTween.Hash("x",0.82,"time",1,"delay",0.6));
	iTween.MoveTo(homeSl.gameObject,iTween.Hash("x",0.1,"time",1,"delay",0.6));

 TweenLevelPoint();
}
/// <summary>
/// Also clears the task text and fades the board, so reopening the map shows no stale task.
/// </summary>
void DeTweenSLPage()
{
DeTweenLevelPoint();
ShowTask(12);
DeTweenBoardSL();
	iTween.MoveTo(moregameSLGui.gameObject,iTween.Hash("x",moreGameSlGuiPos.x,"time",1,"delay",0.6));
	iTween.MoveTo(homeSl.gameObject,iTween.Hash("x",backSLGuiPos.x,"time",1,"delay",0.6));
	iTween.FadeTo(mapGui.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));
}

/// <summary>
/// Uses a shorter 0.1 s delay than page tweens so the board answers the marker tap quickly. The
/// glass stops at 0.48 alpha, half see-through.
/// </summary>
void TweenBoardSL()
{
	iTween.FadeTo(closeGuiSL.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.1));
	iTween.FadeTo(PlayGuiSL.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.1));
	iTween.FadeTo(boardSLGui.gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.1));
	iTween.FadeTo(glassSLGui.gameObject,iTween.Hash("alpha",0.48f,"time",0.5f,"delay",0.1));

}
void DeTweenBoardSL()
{
	iTween.FadeTo(closeGuiSL.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.1));
	iTween.FadeTo(PlayGuiSL.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.1));
	iTween.FadeTo(boardSLGui.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.1));
	iTween.FadeTo(glassSLGui.gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.1));
}

/// <summary>
/// Levels 1 to 11 get their task text and 12 clears it. Any other value, such as 0, leaves the
/// current text unchanged.
/// </summary>
void ShowTask(int lev)
{

switch(lev)
{
	case 1:
	HelpPopupText.text="Task : \n Collect 3 RINGS . \nTime Limit : 60 Sec";
	Debug.Log("level 1");
	break;
	case 2:
	    HelpPopupText.text="Task : \n Collect 5 RINGS . \nTime Limit : 1 Min 40 Sec";
	break;
	case 3:
		HelpPopupText.text="Task : \n Collect 5 RINGS . \nTime Limit : 1 Min 40 Sec"; 
	break;
	case 4:
		HelpPopupText.text="Task : \n Collect 7 RINGS . \nTime Limit : 2 Min";
	break;
	case 5:
		HelpPopupText.text="Task : \n Collect 6 RINGS . \nTime Limit : 2 Min "; 
	break;
	case 6:
		HelpPopupText.text="Task : \n Collect 7 RINGS \nTime Limit : 2 Min 40 Sec";  
	break;
	case 7:
		HelpPopupText.text="Task : \n Collect 7 RINGS . \nTime Limit : 2 Min 40 Sec"; 
	break;
	case 8:
		HelpPopupText.text="Task : \n Collect 8 RINGS . \nTime Limit : 3 Min";
	break;
	case 9:
		HelpPopupText.text="Task : \n Collect 9 RINGS . \nTime Limit : 3 Min";
	break;
	case 10:
		HelpPopupText.text="Task : \n Collect 9 RINGS . \nTime Limit : 3 Min";
	break;
	case 11:
	    HelpPopupText.text="Task : \n Collect 9 RINGS . \nTime Limit : 3 Min";
	break;
	case 12:
		HelpPopupText.text=string.Empty;
	break;

}
}

/// <summary>
/// Runs its body only while FirstTimeLR10 is 0, then sets it to 1. Afterwards region 1 is "false",
/// regions 2 to 11 are "true", and LevelsUnlocked is 1.
/// </summary>
void FirstTimeLockRegion()
{
	if (PlayerPrefs.GetInt("FirstTimeLR10")==0)
	{
		for (int i = 1;i<11;i++)
		{
		// i runs 1..10, so j runs 2..11 and covers every key from isRegionLock2 to isRegionLock11.
		int j =i+1;
         PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);			
		PlayerPrefs.SetString("isRegionLock1","false");
		PlayerPrefs.SetString("isRegionLock11","true");
		PlayerPrefs.SetString("isRegionLock"+j.ToString(),"true");
			
		}
		PlayerPrefs.SetInt("FirstTimeLR10",1);
	
	}
}

	/// <summary>
	/// Only an exact "true" locks. The marker copies the texture of the lock or unlock template.
	/// </summary>
	void CheckLocksForRegion(int val)
	{
Debug.Log("Lock Check");
		if(PlayerPrefs.GetString("isRegionLock"+val.ToString())!="true")
		{
		levelPoint[val].guiTexture.texture=regionUnlockGui.guiTexture.texture;
		}
		else
		{
		levelPoint[val].guiTexture.texture=regionLockGui.guiTexture.texture;
		}
	}
/// <summary>
/// Design size times screen over page. For example, 69x69 on 1920x1080 gives 1920*69/1280 = 103.5
/// by 1080*69/800 = 93.15 pixels, anchored at the element's position.
/// </summary>
void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
{guitextureName.pixelInset=new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));}

/// <summary>
/// Same scaling as GuiTextureSizer, with the inset origin shifted by valx, valy pixels.
/// </summary>
void GuiTextureSizerWithPixels(float valx,float valy,GUITexture guitextureName,float textureWidth,float textureHeight)
{guitextureName.pixelInset=new Rect(valx,valy,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));}

}
