/*
 * Builds and drives a title menu out of GUITexture elements split into five pages: main menu,
 * plane selection, settings, store and level selection. Start sizes and places every page, parking
 * most of them just off screen, then slides the main menu in. Each frame ButtonEvent hit-tests
 * clicks against element rectangles; a page change tweens the current page out and uses Invoke to
 * tween the next page in 0.8 seconds later. Clicks write choices to PlayerPrefs ("ControlNo",
 * "Sound", "Level", "PageType"), and picking a level reloads the scene named "Menu".
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {
	
	/// <summary>
	/// Static, so it keeps counting across scene reloads; TweenMenuPage adds one each time the main
	/// menu slides in.
	/// </summary>
	public static int showedtimes = 0;
	
	//For MainMenu
	public GUITexture f16Title;
	public GUITexture downGui;
	
	public GUITexture PlayGui;
	
	public GUITexture leadGui;
	public GUITexture achGui;
	
	public GUITexture moreGameGui;
	public GUITexture settingsGui;
	public GUITexture storeGui;
	
	/// <summary>
	/// Positions are in viewport space, where 0 to 1 spans the screen; x or y of ±1.5 is off
	/// screen. Each field is both the start spot and the target that the matching DeTween method
	/// sends the element back to.
	/// </summary>
	private Vector3 f16TitlePos = new Vector3(0.18f,1.5f,2.0f);
	private Vector3 playGuiPos = new Vector3(-1.5f, 0.38f, 2.0f);
	
	private Vector3 leadGuiPos = new Vector3(1.5f, 0.86f, 1.0f);
	private Vector3 achGuiPos = new Vector3(-1.5f, 0.86f, 1.0f);
	
	private Vector3 moreGameGuiPos = new Vector3(0.405f,-1.5f,2.0f);
	private Vector3 settingsGuiPos = new Vector3(0.105f,-1.5f,2.0f);
	private Vector3 storeGuiPos = new Vector3(0.71f,-1.5f,2.0f);
	
	/// <summary>
	/// Reused as the hidden spot for the settings and store bottom panels, so moving it moves those
	/// panels too.
	/// </summary>
	private Vector3 downGuiPos = new Vector3(0.0f,-1.5f,0.0f);
	
	//For Plane Selection
	
	public GUITexture titlebarPS;
	public GUITexture selectPlaneGui;
	
	public GUITexture nextGui;
	public GUITexture backGui;
	
	public GUITexture selectGui;
	public GUITexture selectedGui;
	public GUITexture selectP;
	
	public GUITexture nextShowGui;
	
	public GUITexture backPSGui;
	public GUITexture moreGamePSGui;
	public GUITexture panelPs;
	
	private Vector3 titlebarPSPos = new Vector3(0.0f,0.8f,1.0f);
	private Vector3 selectPlaneGuiPos = new Vector3(-1.5f,0.821f,2.0f);
	
	private Vector3 nextGuiPos = new Vector3(1.5f,0.5f,2.0f);
	private Vector3 backGuiPos = new Vector3(-1.5f,0.5f,2.0f);
	
	private Vector3 selectGuiPos = new Vector3(0.405f,-1.5f,2.0f);
	private Vector3 nextShowGuiPos = new Vector3(-0.61f,-1.5f,2.0f);
	
	private Vector3 moreGamePSGuiPos = new Vector3(0.71f,-1.5f,2.0f);
	private Vector3 backPSGuiPos = new Vector3(0.105f,-1.5f,2.0f);
	
	private Vector3 panelPSPos = new Vector3(0.0f,-1.5f,0.0f);
	
	/// <summary>
	/// Settings page elements; the page's title bar and bottom panel reuse titlebarPSPos and
	/// downGuiPos.
	/// </summary>
	public GUITexture boxGui;
	public GUITexture settingTitle;
	
	public GUITexture moreGameSettGui;
	public GUITexture homeSettGui;
	
	public GUITexture soundOnGui;
	public GUITexture soundOffGui;
	public GUITexture soundP;
	
	public GUITexture settingbar;
	public GUITexture settinPanel;
	public GUITexture control1;
	public GUITexture control2;
	
	private Vector3 settingbarPos = new Vector3(0.0f,0.8f,1.0f);
	private Vector3 boxGuiPos = new Vector3(0.28f,0.28f,1.0f);
	private Vector3 settingTitlePos = new Vector3(-1.5f,0.81f,2.0f);
	private Vector3 moreGameSettpos = new Vector3(0.405f,-1.5f,2.0f);
	private Vector3 soundPPos = new Vector3(0.105f,-1.5f,2.0f);
	private Vector3 homeSettGuiPos = new Vector3(0.71f,-1.5f,2.0f);
	private Vector3 panelSettPos = new Vector3(0.0f,-1.5f,0.0f);
	/// <summary>
	/// A z of 4 draws the two control choices above the box, whose z is 1, since higher z draws on
	/// top among GUITextures.
	/// </summary>
	private Vector3 control1Pos = new Vector3(-1.5f,0.29f,4f);
	private Vector3 control2Pos = new Vector3(1.5f,0.29f,4f);
	
	public GUITexture boxGuiST;
	public GUITexture StoreTitle;
	
	public GUITexture moreGameSTGui;
	public GUITexture homeSTGui;
	
	public GUITexture Storebar;
	public GUITexture StorePanel;
	public GUITexture boxSub1;
	public GUITexture boxSub2;
	public GUITexture boxSub3;
	
	public GUITexture buybtn1;
	public GUITexture buybtn2;
	public GUITexture buybtn3;
	
	public GUITexture noAdsText;
	public GUITexture unlockAllLevelText;
	public GUITexture ULLandP;
	public GUITexture d09;
	public GUITexture d39;
	public GUITexture d59;
	
	private Vector3 StorebarPos = new Vector3(0.0f,0.8f,1.0f);
	private Vector3 boxGuiSTPos = new Vector3(0.22f,0.22f,1.0f);
	private Vector3 StoreTitlePos = new Vector3(-1.5f,0.821f,2.0f);
	private Vector3 moreGameSTGuipos = new Vector3(0.105f,-1.5f,2.0f);
	private Vector3 homeSTGuiPos = new Vector3(0.71f,-1.5f,2.0f);
	private Vector3 StorePanelPos = new Vector3(0.0f,-1.5f,0.0f);
	/// <summary>
	/// All three boxes share y 0.33 and differ only in x; TweenStorePage moves them to 0.25, 0.42
	/// and 0.59.
	/// </summary>
	private Vector3 boxSub1Pos = new Vector3(-2f,0.33f,2.0f);
	private Vector3 boxSub2Pos = new Vector3(-1.5f,0.33f,2.0f);
	private Vector3 boxSub3Pos = new Vector3(-1f,0.33f,2.0f);
	
	public GUITexture boxGuiLS;
	public GUITexture leveSelTitle;
	
	public GUITexture moreGameLSGui;
	public GUITexture homeLSGui;
	
	public GUITexture levelSelbar;
	public GUITexture levelSelPanel;
	/// <summary>
	/// HandleLSBtnEvent and SetLevelSelTextures index these three arrays from 0 to 9, so each must
	/// hold at least 10 entries.
	/// </summary>
	public GUITexture[] levelBox;
	public GUITexture[] playBtnBox;
	public GUITexture[] levelS;
	
	/// <summary>
	/// Moved between x -3, hidden, and 0, shown; its LSTweenHandler component is switched on only
	/// while the level page is in.
	/// </summary>
	public GameObject LLHObj;
	
	private Vector3 levelSelbarPos = new Vector3(0.0f,0.8f,1.0f);
	private Vector3 boxGuiLSpos = new Vector3(0.22f,0.22f,1.0f);
	private Vector3 leveSelTitlePos = new Vector3(-1.5f,0.81f,2.0f);
	private Vector3 moreGameLSGuipos = new Vector3(0.105f,-1.5f,2.0f);
	private Vector3 homeLSGuiPos = new Vector3(0.71f,-1.5f,2.0f);
	private Vector3 levelSelPanelPos = new Vector3(0.0f,-1.5f,0.0f);
	
	
	
	/// <summary>
	/// Reference resolution for the artwork; sizes in pixels at 1280x800 are scaled by the real
	/// screen size in GuiTextureSizer.
	/// </summary>
	float buildTexPageWidth = 1280.0f;
	float buildTexPageHeight = 800.0f;
	
	// Use this for initialization
	void Start () {
		// Every page is sized and parked before any tween runs, so each tween starts from a known
		// off-screen spot.
		SetMenuTexture();
		SetPlaneSelTexture();
		SetSettingTextures();
		SetStoreTextures();
		SetLevelSelTextures();
		// Only the main menu comes in at start; the other pages wait for a button press.
		TweenMenuPage();
	}
	
	// Update is called once per frame
	void Update () {
	
		// All buttons, including those on hidden pages, are tested every frame; a parked element's
		// screen rectangle lies outside the screen, so the mouse can't be over it.
		ButtonEvent();
	}
	
	void ButtonEvent(){
		// Every check needs both conditions: the mouse over the element's screen rectangle and the
		// left button pressed this frame.
		if((PlayGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			DeTweenMenuPage();
			// The outgoing tweens start after a 0.6 s delay and run 1 s; the incoming page's
			// tweens are scheduled 0.8 s later with their own 0.6 s delay, so they start 1.4 s
			// after the click. Invoke finds the method by its string name, so renaming a tween
			// method breaks this call without a compile error.
			Invoke("TweenSelPlanPage", 0.8f);
		}
		
		if((backPSGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			DeTweenSelPlanPage();
			Invoke("TweenMenuPage", 0.8f);
		}
		
		if((homeSettGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			DeTweenSettingPage();
			Invoke("TweenMenuPage", 0.8f);
		}
		
		if((settingsGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			DeTweenMenuPage();
			Invoke("TweenSettingPage", 0.8f);
		}
		
		if((storeGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			DeTweenMenuPage();
			Invoke("TweenStorePage", 0.8f);
		}
		
		if((homeSTGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("From Store");
			DeTweenStorePage();
			Invoke("TweenMenuPage", 0.8f);
		}
		
		if((homeLSGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("From Level Selection");
			DeTweenLevelSelPage();
			Invoke("TweenMenuPage", 0.8f);
		}
		
		// Marking the shown plane as selected swaps in the selected texture and moves the continue
		// button on screen at x 0.61.
		if((selectP.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("Select");
			// Only the texture is copied; selectP stays the element that is hit-tested and
			// tweened.
			selectP.guiTexture.texture = selectedGui.GetComponent<GUITexture>().texture;
			nextShowGui.transform.position = new Vector3(0.61f ,0.0f, 2.0f);
		}
		
		// Browsing to another plane with next or back clears the selection: the select texture
		// comes back and the continue button returns to its spot at x -0.61, y -1.5, so the player
		// must select again.
		if((nextGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			selectP.guiTexture.texture = selectGui.GetComponent<GUITexture>().texture;
			nextShowGui.transform.position = nextShowGuiPos;
		 }
		
		if((backGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			selectP.guiTexture.texture = selectGui.GetComponent<GUITexture>().texture;
			nextShowGui.transform.position = nextShowGuiPos;
		}
		
		
		
		if((nextShowGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("Go to Select Level");
			DeTweenSelPlanPage();
			Invoke("TweenLevelSelPage", 0.8f);
		}
		
		// Only stores 1 or 2 under "ControlNo"; nothing here changes the look of control1 or
		// control2 to show the choice.
		if((control1.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("Control 1 Selected");
			PlayerPrefs.SetInt("ControlNo", 1);
		 }
		
		if((control2.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("Control 2 Selected");
			PlayerPrefs.SetInt("ControlNo", 2);
		 }
		
		// Changes the stored setting, the button texture and AudioListener.volume together, so all
		// three stay in step.
		if((soundP.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			// "Sound" flips between On and Off; an unset value counts as On.
			if(PlayerPrefs.GetString("Sound") == "Off"){
				PlayerPrefs.SetString("Sound", "On");
				soundP.texture = soundOnGui.texture;
				AudioListener.volume = 1;
			}else{
				PlayerPrefs.SetString("Sound", "Off");
				soundP.texture = soundOffGui.texture;
				AudioListener.volume = 0;
			}
		}
		
		// Runs every frame, not just while the level page is shown.
		HandleLSBtnEvent();
		
		
		//Common Thing
		if((leadGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("At Leadboard");
		}
		
		if((achGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("At Ach");
		}
		
		if((moreGameGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("More Game");
		}
		
		if((moreGameLSGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("More Game");
		}
		
		if((moreGamePSGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("More Game");
		}
		
		if((moreGameSettGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("More Game");
		}
		
		if((moreGameSTGui.GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			Debug.Log("More Game");
		}
		
		
	}
	
	/// <summary>
	/// Handles both steps of choosing a level: clicking a level box shows that level's play button,
	/// then clicking a play button stores the level and reloads the scene.
	/// </summary>
	void HandleLSBtnEvent(){
		
		// Checks a fixed 10 boxes, so boxes past index 9 are never hit-tested.
		for(int i=0;i<10;i++){
			if((levelBox[i].GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
				for(int j=0;j<10;j++){
					// A y offset of 2.27 screen heights puts a play button far above the visible
					// area, which both hides it and keeps it from being clicked. All ten are
					// hidden first so at most one shows at a time.
					GuiTextureSizerWithPixels(Screen.width*0.16f, Screen.height*2.27f, playBtnBox[j], 93.0f, 93.0f);
				}
				// Brings back only the clicked box's play button, at 0.16 screen widths across and
				// 0.27 screen heights up inside its inset.
				GuiTextureSizerWithPixels(Screen.width*0.16f, Screen.height*0.27f, playBtnBox[i], 93.0f, 93.0f);
			}
		}
		
		// Play buttons at their hidden offset can't contain the mouse, so only the one shown by
		// the loop above can fire.
		for(int i=0;i<10;i++){
			if((playBtnBox[i].GetScreenRect()).Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
				// Array index is zero based and level numbers start at 1: playBtnBox[0] stores
				// Level 1, playBtnBox[9] stores Level 10.
				int levelReached = i+1;
				PlayerPrefs.SetInt("Level", levelReached);
				Debug.Log("Level is "+levelReached.ToString());
				PlayerPrefs.SetString("PageType", "Loading");
				// Both PlayerPrefs values are written before the reload so they are in place when
				// the scene starts again.
				Application.LoadLevel("Menu");
			}
		}
	}
	
	void SetMenuTexture(){
		GuiTextureSizer(f16Title, 872.0f, 244.0f);
		// Bars take the full screen width and only scale their height, here 118 of 800 reference
		// pixels, so on a 1080 pixel high screen the bar is 159.3 pixels tall.
		downGui.pixelInset = new Rect(0, 0, Screen.width, Screen.height*(118.0f/buildTexPageHeight));
		
		GuiTextureSizer(PlayGui, 250.0f, 96.0f);
		
		GuiTextureSizer(leadGui, 93.0f, 93.0f);
		GuiTextureSizer(achGui, 93.0f, 93.0f);
		
		GuiTextureSizer(moreGameGui, 250.0f, 95.0f);
		GuiTextureSizer(settingsGui, 250.0f, 95.0f);
		GuiTextureSizer(storeGui, 250.0f, 95.0f);
		
		f16Title.transform.position = f16TitlePos;
		downGui.transform.position = downGuiPos;
		
		PlayGui.transform.position = playGuiPos;
		
		leadGui.transform.position = leadGuiPos;
		achGui.transform.position = achGuiPos;
		
		moreGameGui.transform.position = moreGameGuiPos;
		settingsGui.transform.position = settingsGuiPos;
		storeGui.transform.position = storeGuiPos;
	}
	
	void TweenMenuPage(){
		// Counted at the start of the tween, before the elements arrive.
		showedtimes++;
		
		// Giving only "x" or "y" in the hash moves that one axis; the other keeps its value.
		// Targets here are on-screen viewport values, and DeTweenMenuPage sends each element back
		// along the same axis to its field position.
		iTween.MoveTo(f16Title.gameObject, iTween.Hash("y", 0.58f,"time", 1,"delay", 0.6));
		iTween.MoveTo(downGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(PlayGui.gameObject, iTween.Hash("x", 0.42,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(moreGameGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(settingsGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(storeGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(leadGui.gameObject, iTween.Hash("x", 0.92,"time", 1,"delay", 0.6));
		iTween.MoveTo(achGui.gameObject, iTween.Hash("x", 0.015,"time", 1,"delay", 0.6));
	}
	
	/// <summary>
	/// Mirror of TweenMenuPage: same elements, same axes, same time and delay, so an element can't
	/// be left stranded on one axis.
	/// </summary>
	void DeTweenMenuPage(){
		iTween.MoveTo(f16Title.gameObject, iTween.Hash("y",f16TitlePos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(downGui.gameObject, iTween.Hash("y", downGuiPos.y,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(PlayGui.gameObject, iTween.Hash("x", playGuiPos.x,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(moreGameGui.gameObject, iTween.Hash("y", moreGameGuiPos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(settingsGui.gameObject, iTween.Hash("y",settingsGuiPos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(storeGui.gameObject, iTween.Hash("y", storeGuiPos.y,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(leadGui.gameObject, iTween.Hash("x", leadGuiPos.x,"time", 1,"delay", 0.6));
		iTween.MoveTo(achGui.gameObject, iTween.Hash("x", achGuiPos.x,"time", 1,"delay", 0.6));
	}
	
	void SetPlaneSelTexture(){
		// The title bar is placed on screen at y 0.8 and never moved; it is shown and hidden only
		// through its alpha in the tween methods.
		titlebarPS.pixelInset = new Rect(0, 0, Screen.width, Screen.height*(68.0f/buildTexPageHeight));
		panelPs.pixelInset = new Rect(0, 0, Screen.width, Screen.height*(118.0f/buildTexPageHeight));
		
		GuiTextureSizer(selectPlaneGui, 405.0f, 30.0f);
		
		GuiTextureSizer(nextGui, 93.0f, 93.0f);
		GuiTextureSizer(nextShowGui, 93.0f, 93.0f);
		GuiTextureSizer(backGui, 93.0f, 93.0f);
		
		// selectP is the visible, clickable plane button; selectGui and selectedGui are sized
		// alike because their textures are copied onto it.
		GuiTextureSizer(selectP, 250.0f, 95.0f);
		GuiTextureSizer(selectGui, 250.0f, 95.0f);
		GuiTextureSizer(selectGui, 250.0f, 95.0f);
		
		GuiTextureSizer(backPSGui, 250.0f, 95.0f);
		GuiTextureSizer(moreGamePSGui, 250.0f, 95.0f);
		
		titlebarPS.transform.position = titlebarPSPos;
		selectPlaneGui.transform.position = selectPlaneGuiPos;
		
		nextGui.transform.position = nextGuiPos;
		backGui.transform.position = backGuiPos;
		
		// selectP is placed at selectGuiPos, the field named for selectGui.
		selectP.transform.position = selectGuiPos;
		nextShowGui.transform.position = nextShowGuiPos;
		
		moreGamePSGui.transform.position = moreGamePSGuiPos;
		backPSGui.transform.position = backPSGuiPos;
		panelPs.transform.position = panelPSPos;
	}
	
	void TweenSelPlanPage(){
		iTween.MoveTo(selectPlaneGui.gameObject, iTween.Hash("x", 0.35,"time", 1,"delay", 0.6));
		// Fades the title bar instead of moving it, since it already sits at its final spot.
		iTween.FadeTo(titlebarPS.gameObject, iTween.Hash("alpha", 1,"time", 1,"delay", 0.6));
		iTween.MoveTo(panelPs.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		
		// The continue button rises to y 0 but keeps x -0.61, off screen to the left, until a
		// plane is selected.
		iTween.MoveTo(nextShowGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(selectP.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(backPSGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(moreGamePSGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		
		// Next and back slide in from opposite sides, from x 1.5 to 0.81 and from -1.5 to 0.12.
		iTween.MoveTo(nextGui.gameObject, iTween.Hash("x", 0.81,"time", 1,"delay", 0.6));
		iTween.MoveTo(backGui.gameObject, iTween.Hash("x", 0.12,"time", 1,"delay", 0.6));
	}
	
	void DeTweenSelPlanPage(){
		iTween.MoveTo(selectPlaneGui.gameObject, iTween.Hash("x", selectPlaneGuiPos.x,"time", 1,"delay", 0.6));
		iTween.FadeTo(titlebarPS.gameObject, iTween.Hash("alpha", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(panelPs.gameObject, iTween.Hash("y", panelPSPos.y,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(nextShowGui.gameObject, iTween.Hash("y", nextShowGuiPos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(selectP.gameObject, iTween.Hash("y", selectGuiPos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(backPSGui.gameObject, iTween.Hash("y", backPSGuiPos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(moreGamePSGui.gameObject, iTween.Hash("y", moreGamePSGuiPos.y,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(nextGui.gameObject, iTween.Hash("x", nextGuiPos.x,"time", 1,"delay", 0.6));
		iTween.MoveTo(backGui.gameObject, iTween.Hash("x", backGuiPos.x,"time", 1,"delay", 0.6));
	}
	
	/// <summary>
	/// Same layout scheme as the plane page: full-width bar and panel, then fixed-size elements
	/// scaled from reference pixels.
	/// </summary>
	void SetSettingTextures(){
		settingbar.pixelInset = new Rect(0, 0, Screen.width, Screen.height*(68.0f/buildTexPageHeight));
		settinPanel.pixelInset = new Rect(0, 0, Screen.width, Screen.height*(118.0f/buildTexPageHeight));
		
		GuiTextureSizer(boxGui, 586.0f, 355.0f);
		GuiTextureSizer(control1, 196.0f, 118.0f);
		GuiTextureSizer(control2, 196.0f, 118.0f);
		
		GuiTextureSizer(settingTitle, 229.0f, 33.0f);
		
		GuiTextureSizer(moreGameSettGui, 250.0f, 95.0f);
		GuiTextureSizer(homeSettGui, 250.0f, 95.0f);
		
		GuiTextureSizer(soundP, 250.0f, 95.0f);
		GuiTextureSizer(soundOffGui, 250.0f, 95.0f);
		GuiTextureSizer(soundOnGui, 250.0f, 95.0f);
		
		// Shares the plane page's bar position and the main menu's panel position; changing those
		// fields moves these too.
		settingbar.transform.position = titlebarPSPos;
		settinPanel.transform.position = downGuiPos;
		boxGui.transform.position = boxGuiPos;
		settingTitle.transform.position = settingTitlePos;
		
		moreGameSettGui.transform.position = moreGameSettpos;
		homeSettGui.transform.position = homeSettGuiPos;
		
		soundP.transform.position = soundPPos;
		
		control1.transform.position = control1Pos;
		control2.transform.position = control2Pos;
	}
	
	/// <summary>
	/// Bar and box are faded in place; the title, the two control choices and the bottom buttons
	/// slide in.
	/// </summary>
	void TweenSettingPage(){
		iTween.MoveTo(settingTitle.gameObject, iTween.Hash("x", 0.42,"time", 1,"delay", 0.6));
		iTween.FadeTo(settingbar.gameObject, iTween.Hash("alpha", 1,"time", 1,"delay", 0.6));
		iTween.FadeTo(boxGui.gameObject, iTween.Hash("alpha", 1,"time", 1,"delay", 0.6));
		iTween.MoveTo(settinPanel.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		
		// Control 1 and 2 come from opposite sides, from x -1.5 to 0.32 and from 1.5 to 0.55.
		iTween.MoveTo(control1.gameObject, iTween.Hash("x", 0.32,"time", 1,"delay", 0.6));
		iTween.MoveTo(control2.gameObject, iTween.Hash("x", 0.55,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(soundP.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(homeSettGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(moreGameSettGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
	}
	
	void DeTweenSettingPage(){
		iTween.MoveTo(settingTitle.gameObject, iTween.Hash("x", settingTitlePos.x,"time", 1,"delay", 0.6));
		iTween.FadeTo(settingbar.gameObject, iTween.Hash("alpha", 0,"time", 1,"delay", 0.6));
		iTween.FadeTo(boxGui.gameObject, iTween.Hash("alpha", 0,"time", 1,"delay", 0.6));
		// The panel goes back to downGuiPos.y, the same field SetSettingTextures used to place it.
		iTween.MoveTo(settinPanel.gameObject, iTween.Hash("y", downGuiPos.y,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(control1.gameObject, iTween.Hash("x", control1Pos.x,"time", 1,"delay", 0.6));
		iTween.MoveTo(control2.gameObject, iTween.Hash("x", control2Pos.x,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(soundP.gameObject, iTween.Hash("y", soundPPos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(homeSettGui.gameObject, iTween.Hash("y", homeSettGuiPos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(moreGameSettGui.gameObject, iTween.Hash("y", moreGameSettpos.y,"time", 1,"delay", 0.6));
	}
	
	void SetStoreTextures(){
		Storebar.pixelInset = new Rect(0, 0, Screen.width, Screen.height*(68.0f/buildTexPageHeight));
		StorePanel.pixelInset = new Rect(0, 0, Screen.width, Screen.height*(118.0f/buildTexPageHeight));
		
		// Fractional sizes in reference pixels are scaled the same way as whole ones.
		GuiTextureSizer(boxGuiST, 703.2f, 426.00003f);
		GuiTextureSizer(StoreTitle, 180.0f, 38.0f);
		
		GuiTextureSizer(moreGameSTGui, 250.0f, 95.0f);
		GuiTextureSizer(homeSTGui, 250.0f, 95.0f);
		
		GuiTextureSizer(boxSub1, 191.0f, 234.0f);
		GuiTextureSizer(boxSub2, 191.0f, 234.0f);
		GuiTextureSizer(boxSub3, 191.0f, 234.0f);
		
		// The inset offset places each element relative to its own transform position instead of
		// moving the transform; a negative y of 0.05 screen heights puts the buy buttons slightly
		// below that point. These elements are not tweened here.
		GuiTextureSizerWithPixels(Screen.width*0.035f, -Screen.height*0.05f, buybtn1, 104.0f, 52.0f);
		GuiTextureSizerWithPixels(Screen.width*0.035f, -Screen.height*0.05f, buybtn2, 104.0f, 52.0f);
		GuiTextureSizerWithPixels(Screen.width*0.035f, -Screen.height*0.05f, buybtn3, 104.0f, 52.0f);
		
		GuiTextureSizerWithPixels(Screen.width*0.035f, Screen.height*0.22f, noAdsText, 106.0f, 18.0f);
		GuiTextureSizerWithPixels(Screen.width*0.035f, Screen.height*0.18f, unlockAllLevelText, 107.0f, 55.0f);
		GuiTextureSizerWithPixels(Screen.width*0.035f, Screen.height*0.14f, ULLandP, 107.0f, 89.0f);
		
		GuiTextureSizerWithPixels(Screen.width*0.065f, Screen.height*0.02f, d09, 92.0f, 23.0f);
		GuiTextureSizerWithPixels(Screen.width*0.065f, Screen.height*0.02f, d39, 92.0f, 23.0f);
		GuiTextureSizerWithPixels(Screen.width*0.065f, Screen.height*0.02f, d59, 92.0f, 23.0f);
		
		// Like the settings page, reuses titlebarPSPos and downGuiPos for its bar and panel.
		Storebar.transform.position = titlebarPSPos;
		StorePanel.transform.position = downGuiPos;
		boxGuiST.transform.position = boxGuiSTPos;
		StoreTitle.transform.position = StoreTitlePos;
		
		moreGameSTGui.transform.position = moreGameSTGuipos;
		homeSTGui.transform.position = homeSTGuiPos;
		
		boxSub1.transform.position = boxSub1Pos;
		boxSub2.transform.position = boxSub2Pos;
		boxSub3.transform.position = boxSub3Pos;
	}
	
	/// <summary>
	/// Store bar and box fade in place while the title, bottom buttons and the three offer boxes
	/// slide in.
	/// </summary>
	void TweenStorePage(){
		iTween.MoveTo(StoreTitle.gameObject, iTween.Hash("x", 0.44,"time", 1,"delay", 0.6));
		iTween.FadeTo(Storebar.gameObject, iTween.Hash("alpha", 1,"time", 1,"delay", 0.6));
		iTween.FadeTo(boxGuiST.gameObject, iTween.Hash("alpha", 1,"time", 1,"delay", 0.6));
		iTween.MoveTo(StorePanel.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(homeSTGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(moreGameSTGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		
		// The three boxes move only on x and end 0.17 apart: 0.25, 0.42, 0.59.
		iTween.MoveTo(boxSub1.gameObject, iTween.Hash("x", 0.25,"time", 1,"delay", 0.6));
		iTween.MoveTo(boxSub2.gameObject, iTween.Hash("x", 0.42,"time", 1,"delay", 0.6));
		iTween.MoveTo(boxSub3.gameObject, iTween.Hash("x", 0.59,"time", 1,"delay", 0.6));
	}
	
	void DeTweenStorePage(){
		iTween.MoveTo(StoreTitle.gameObject, iTween.Hash("x", StoreTitlePos.x,"time", 1,"delay", 0.6));
		iTween.FadeTo(Storebar.gameObject, iTween.Hash("alpha", 0,"time", 1,"delay", 0.6));
		iTween.FadeTo(boxGuiST.gameObject, iTween.Hash("alpha", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(StorePanel.gameObject, iTween.Hash("y", downGuiPos.y,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(homeSTGui.gameObject, iTween.Hash("y", homeSTGuiPos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(moreGameSTGui.gameObject, iTween.Hash("y", moreGameSTGuipos.y,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(boxSub1.gameObject, iTween.Hash("x", boxSub1Pos.x,"time", 1,"delay", 0.6));
		iTween.MoveTo(boxSub2.gameObject, iTween.Hash("x", boxSub2Pos.x,"time", 1,"delay", 0.6));
		iTween.MoveTo(boxSub3.gameObject, iTween.Hash("x", boxSub3Pos.x,"time", 1,"delay", 0.6));
	}
	
	/// <summary>
	/// Level boxes are laid out in a row; their play buttons start hidden by the same 2.27
	/// screen-height offset used in HandleLSBtnEvent.
	/// </summary>
	void SetLevelSelTextures(){
		levelSelbar.pixelInset = new Rect(0, 0, Screen.width, Screen.height*(68.0f/buildTexPageHeight));
		levelSelPanel.pixelInset = new Rect(0, 0, Screen.width, Screen.height*(118.0f/buildTexPageHeight));
		
		GuiTextureSizer(boxGuiLS, 703.2f, 426.00003f);
		GuiTextureSizer(leveSelTitle, 405.0f, 38.0f);
		
		GuiTextureSizer(moreGameLSGui, 250.0f, 95.0f);
		GuiTextureSizer(homeLSGui, 250.0f, 95.0f);
		
		for(int i=0;i<10;i++){
			// Each play button is created hidden, so none shows until its level box is clicked.
			GuiTextureSizerWithPixels(Screen.width*0.16f, Screen.height*2.27f, playBtnBox[i], 93.0f, 93.0f);
			GuiTextureSizerWithPixels(Screen.width*0.0157f, Screen.height*0.0157f, levelS[i], 289.0f, 317.0f);
			GuiTextureSizer(levelBox[i], 333.44998f, 340.1f);
			// Box 0 keeps the position set in the scene; each later box goes 0.26 to the right of
			// the one before, so the order of the loop matters. If box 0 sits at x 0.1, box 3
			// lands at x 0.88 and box 9 at x 2.44, beyond the right edge.
			if(i>0){
				levelBox[i].transform.position = new Vector3(levelBox[i-1].transform.position.x+0.26f, 0.29f, 3.0f);
			}
		}
		
		levelSelPanel.transform.position = levelSelPanelPos;
		levelSelbar.transform.position = levelSelbarPos;
		boxGuiLS.transform.position = boxGuiLSpos;
		leveSelTitle.transform.position = leveSelTitlePos;
		
		moreGameLSGui.transform.position = moreGameLSGuipos;
		homeLSGui.transform.position = homeLSGuiPos;
		
		// Parks the level-box holder at x -3, off screen, matching the value DeTweenLevelSelPage
		// returns it to.
		LLHObj.transform.position = new Vector3(-3, 0, 0);
	}

	void TweenLevelSelPage(){
		iTween.MoveTo(leveSelTitle.gameObject, iTween.Hash("x", 0.35,"time", 1,"delay", 0.6));
		iTween.FadeTo(levelSelbar.gameObject, iTween.Hash("alpha", 1,"time", 1,"delay", 0.6));
		iTween.FadeTo(boxGuiLS.gameObject, iTween.Hash("alpha", 1,"time", 1,"delay", 0.6));
		iTween.MoveTo(levelSelPanel.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		
		// Moves the whole holder object rather than each level box one by one.
		iTween.MoveTo(LLHObj, iTween.Hash("x", 0,"time", 1,"delay", 0.6));
		// Enabled as soon as the tween is scheduled, not when the move ends.
		LLHObj.GetComponent<LSTweenHandler>().enabled = true;
		iTween.MoveTo(homeLSGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(moreGameLSGui.gameObject, iTween.Hash("y", 0,"time", 1,"delay", 0.6));
	}
	
	void DeTweenLevelSelPage(){
		iTween.MoveTo(leveSelTitle.gameObject, iTween.Hash("x", leveSelTitlePos.x,"time", 1,"delay", 0.6));
		iTween.FadeTo(levelSelbar.gameObject, iTween.Hash("alpha", 0,"time", 1,"delay", 0.6));
		iTween.FadeTo(boxGuiLS.gameObject, iTween.Hash("alpha", 0,"time", 1,"delay", 0.6));
		iTween.MoveTo(levelSelPanel.gameObject, iTween.Hash("y", levelSelPanelPos.y,"time", 1,"delay", 0.6));
		
		iTween.MoveTo(LLHObj, iTween.Hash("x", -3,"time", 1,"delay", 0.6));
		// Disabled at once, while the holder is still waiting for its 0.6 s delay before moving
		// out.
		LLHObj.GetComponent<LSTweenHandler>().enabled = false;
		iTween.MoveTo(homeLSGui.gameObject, iTween.Hash("y", homeLSGuiPos.y,"time", 1,"delay", 0.6));
		iTween.MoveTo(moreGameLSGui.gameObject, iTween.Hash("y", moreGameLSGuipos.y,"time", 1,"delay", 0.6));
	}
	
	/// <summary>
	/// Scales a size in reference pixels to the current screen, each axis on its own, so aspect
	/// ratio follows the screen. Example: 250x95 on a 1920x1080 screen gives 1920*250/1280 = 375 by
	/// 1080*95/800 = 128.25 pixels. The inset starts at the transform's point.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight) {
		guitextureName.pixelInset = new Rect(0, 0, Screen.width*(textureWidth/buildTexPageWidth), Screen.height*(textureHeight/buildTexPageHeight));
	}
	
	/// <summary>
	/// Same scaling as GuiTextureSizer, but valx and valy shift the inset in screen pixels from the
	/// transform's point; HandleLSBtnEvent uses a large valy to hide a play button.
	/// </summary>
	void GuiTextureSizerWithPixels(float valx, float valy, GUITexture guitextureName, float textureWidth, float textureHeight) {
		guitextureName.pixelInset = new Rect(valx, valy, Screen.width*(textureWidth/buildTexPageWidth), Screen.height*(textureHeight/buildTexPageHeight));
	}
}
