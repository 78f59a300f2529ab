/*
 * Runs one flight level. Awake clears this attempt's "Star" and "Score" values in PlayerPrefs,
 * picks a spawn point from the level number and spawns the plane. Level 1 then runs a tap-driven
 * help sequence, and other levels go straight to SetControls. ButtonEvent runs every frame and
 * moves the help state stored in helpType, opens the pause popup, and ends the help sequence with
 * SetControls. Time.timeScale is shared by the help, pause and result paths. UpdateCoinsAndStar
 * refreshes the HUD and compares the star count with ringsToCollect, which Start sets after Awake
 * has run.
 */
using System;
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public GUITexture steeringGui;
	public GUITexture rollerSliderGui;
	public GUITexture airBrake;
	public GUITexture airSpeed;
	public GUITexture slideBtn;
	GameObject f16Plane;
	
	/// <summary>
	/// Read from "F16No" and appended to "F16" to form the plane's resource name in LoadPlane.
	/// </summary>
	int planeNo;
	Vector3 f16Position;
	Quaternion f16Rotation;
	
	GameObject steeringObj;	
	GameObject joysticY;
	
	GameObject PauseObj;
	GameObject pauseBtnObj;
	GameObject ScoreArea;
		
	/// <summary>
	/// Viewport coordinates, where 0..1 spans the screen. The pause page starts at x = -5, which is
	/// off-screen until ShowPopUp moves it to the origin.
	/// </summary>
	Vector3 pauseBtnPos = new Vector3(0.02f,0.865f, 1f);
	Vector3 pauseObjPos = new Vector3(-5f,0f,0f);
	Vector3 scoreAreaPos = new Vector3(-0.5f,0.85f, 0f);
	
	public GameObject f16pos1, f16pos2;
	
	public GUITexture speedSlider;
	public GUITexture sliderhandle ;
	public GUIText HelpPopText;
	
	
	public GUITexture BoardGui;
	public GUITexture glassGui;
	public GUITexture playHelpGui;
	public GameObject indicationSymbol;
	public GUITexture ringSymGui;
	public GUITexture timerSymGui;
	public GUITexture planeSymGui;
	public GameObject controlSym;
	public GUITexture updownSymGui;
	public GUITexture turnSymGui;
	
	
	public GameObject engineOnOff;
	
	public GameObject map;
	public GUITexture helpTexture;
	/// <summary>
	/// Help step: "map", then "indication" after the first board tap. It becomes "controlSym" once
	/// helpTexture is tapped, and Update then resumes time on a click.
	/// </summary>
	string helpType = "map";
	/// <summary>
	/// Reference layout size; GuiTextureSizer scales every pixel size by the real screen size
	/// divided by these values.
	/// </summary>
	float buildTexPageWidth = 1280f;
	float buildTexPageHeight = 800f;
	
	GUIText targetText;
	GUIText scoreText;
	
	public int maxTarget;
	
	void Awake(){
		// Resets the star count and the level score for this attempt before the HUD reads them.
		PlayerPrefs.SetInt("Star", 0);
		PlayerPrefs.SetInt("Score", 0);
		
		PlayerPrefs.SetString("ComeFrom", "Menu");
		Debug.Log (PlayerPrefs.GetInt("Star"));
		
		// Both width and height use Screen.width, so the handle stays square whatever the aspect
		// ratio.
		sliderhandle.pixelInset = new Rect(Screen.width * 0.895f,Screen.height * 0.35f,Screen.width * 0.08f,Screen.width * 0.08f);
		
		
		GuiTextureSizer(speedSlider, 90,200);
		GuiTextureSizer(playHelpGui, 96,96);
		GuiTextureSizer(ringSymGui, 18,18);
		GuiTextureSizer(timerSymGui, 18,18);
		GuiTextureSizer(planeSymGui, 18,18);
		GuiTextureSizer(updownSymGui, 125,222);
		GuiTextureSizer(turnSymGui, 234,63);
		GuiTextureSizer(helpTexture, 849, 536);
		
		controlSym.SetActive(false);	 
		indicationSymbol.SetActive(false);
		
		planeNo = PlayerPrefs.GetInt("F16No");
		
		// Levels 2, 6 and 10 spawn at the second marker. This must run before LoadPlane, which
		// reads f16Position and f16Rotation.
		if(PlayerPrefs.GetInt("Level") == 2 || PlayerPrefs.GetInt("Level") == 6 || PlayerPrefs.GetInt("Level") == 10){
			f16Position = f16pos2.transform.position;
			f16Rotation = f16pos2.transform.rotation;
		
		}else{
			f16Position = f16pos1.transform.position;
			f16Rotation = f16pos1.transform.rotation;
		}
		
		LoadPlane();
		
		HelpPopText.fontSize = Screen.width/35;
				
		// On level 1 the board fades in, and 0.8 s later ShowHelp freezes the game. On other
		// levels the help objects are destroyed and the controls are built at once.
		if(PlayerPrefs.GetInt("Level") == 1){
			TweenBoardAndHelp();
			Invoke("ShowHelp", 0.8f);
		}else{
			rollerSliderGui.gameObject.SetActive(true);
			Destroy(BoardGui.gameObject);
			Destroy(HelpPopText.gameObject);
			Destroy(playHelpGui.gameObject);
			Destroy(controlSym);
			SetControls();
		}
		
		
	}
	
	void ShowHelp(){
		Time.timeScale = 0;
		HelpPopText.text = "USE MAP TO LOCATE RINGS  ";
	}
	
	void Start () {
		Debug.Log (PlayerPrefs.GetInt("Star"));
		
		// The full reference width makes the board span the screen; its height is 160/800, which
		// is 20% of the screen height.
		GuiTextureSizer(glassGui, buildTexPageWidth,160);
		GuiTextureSizer(BoardGui, buildTexPageWidth,160);
		
		PlayerPrefs.SetString("PageType", "Menu");
		
		// A viewport x and y of 20 put these textures far outside the visible range until
		// GuiTextureSizer and other code position them.
		airBrake.transform.position = new Vector3(20f,20f, 2f);
		airSpeed.transform.position = new Vector3(20f,20f, 2f);
		
		// Must run before any star check, because CheckLevelComplete compares against
		// ringsToCollect.
		LevelBaseRingsSize();
	}
	
		
	
	/// <summary>
	/// Creates the pause page and the pause button from Resources. ShowPopUp and LevelFail need
	/// pauseBtnObj, so this must have run before either of them.
	/// </summary>
	void LoadPauseContent(){
		
		rollerSliderGui.gameObject.SetActive(true);
				
		PauseObj = Instantiate(Resources.Load("PausePage")) as GameObject;
		
		pauseBtnObj = Instantiate(Resources.Load("pauseBtn")) as GameObject;
		
		GuiTextureSizer(pauseBtnObj.guiTexture, 93,93);
		
		pauseBtnObj.transform.position = pauseBtnPos;
		PauseObj.transform.position = pauseObjPos;
		
		
		// The HUD texts are looked up by name. "ScoreT" is only looked up when "Target" exists.
		// For example, with Star 2 and maxTarget 5 the text reads "STARS : 2/5".
		if(GameObject.Find("Target")){
			targetText = GameObject.Find("Target").guiText;
			targetText.pixelOffset = new Vector2(Screen.width * 0.03f,  Screen.height* 0.13f);
		
			Debug.Log("Edited");
			targetText.fontSize = Screen.width/45;
			targetText.text = "STARS : " + PlayerPrefs.GetInt("Star").ToString() + "/" + maxTarget.ToString();
		
			scoreText = GameObject.Find("ScoreT").guiText;
			scoreText.pixelOffset = new Vector2(Screen.width * 0.03f,  Screen.height* 0.07f);
		
			Debug.Log("Edited");
			scoreText.fontSize = Screen.width/45;
			scoreText.text = "SCORE : " + PlayerPrefs.GetInt("Score").ToString() ;
		}
	}

	void hideScorePop(){
	}
		
	void DeTweenBoardAndHelp(){
		iTween.FadeTo(BoardGui.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
		iTween.FadeTo(glassGui.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.1));
	}
	
	void TweenBoardAndHelp(){
		iTween.FadeTo(BoardGui.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.1));
		// Glass fades only to 0.48 alpha, so the scene stays partly visible behind the board.
		iTween.FadeTo(glassGui.gameObject, iTween.Hash("alpha", 0.48, "time", 0.5, "delay", 0.1));
	}
		
	// Update is called once per frame
	void Update () {
		ButtonEvent();
		// ButtonEvent runs first, so the same tap that dismisses helpTexture sets "controlSym" and
		// passes this check in that frame.
		if(Input.GetMouseButtonDown(0) && helpType == "controlSym"){
			Time.timeScale = 1;
			Destroy(controlSym);
		}
	}
	
	/// <summary>
	/// LoadControls is sent to this GameObject's components. The objects it creates are then found
	/// by name, sized from the 1280x800 layout, and followed by the pause content.
	/// </summary>
	void SetControls(){
		
		map.SetActive(true);
		engineOnOff.SetActive(true);
		
		sliderhandle.gameObject.SetActive(true);
		speedSlider.gameObject.SetActive(true);
		
		SendMessage("LoadControls");
		if(GameObject.Find("gui_joystick")){slideBtn = GameObject.Find("gui_joystick").guiTexture;
		GuiTextureSizer(slideBtn, 120,70);}
		
		if(GameObject.Find("slider")){
			rollerSliderGui = GameObject.Find("slider").guiTexture;
			rollerSliderGui.transform.position = new Vector3(0.03f,0.02f, 0f);
			GuiTextureSizer(rollerSliderGui, 90,400);
		}
		
		if(GameObject.Find("SteeringMe")){
			steeringObj = GameObject.Find("SteeringMe");
		}
		
		if(GameObject.Find("gui_joystick")){
			joysticY = GameObject.Find("gui_joystick");
		}
		
		GuiTextureSizer(airBrake, 120,120);
		GuiTextureSizer(airSpeed, 120,120);
		
		LoadPauseContent();
	}
	
	void ShowControlSumbol(){
		Debug.Log("ShowControls");
		controlSym.SetActive(true);
		updownSymGui.gameObject.SetActive(true);
		turnSymGui.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Each block needs its object to still exist and a left click this frame inside its screen
	/// rectangle.
	/// </summary>
	void ButtonEvent(){
		
		if(BoardGui){
			if(BoardGui.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			}
		}
		
		
		// While playHelpGui exists, the tap is tested against BoardGui's rectangle. The first tap
		// shows the indication symbols, and the next one removes the help objects and shows
		// helpTexture.
		if(playHelpGui){
			if(BoardGui.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
				if(helpType == "map"){
					indicationSymbol.SetActive(true);
					helpType = "indication";
					HelpPopText.text = "Indication : \n      Rings           Time            Plane";
				}else{
					Destroy(BoardGui.gameObject);
					Destroy(HelpPopText.gameObject);
					Destroy(playHelpGui.gameObject);
					Destroy(indicationSymbol);
					
					// Destroy takes effect at the end of the frame, so HelpPopText can still be
					// written here.
					HelpPopText.text = string.Empty;

					ShowHelpPage();
				}
			}
		}
		
		if(pauseBtnObj){
			if(pauseBtnObj.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
				Debug.Log("Game Pause");
				ShowPopUp();
				// The audio is muted only when the "Sound" setting is "On".
				if(PlayerPrefs.GetString("Sound") == "On"){
					AudioListener.volume = 0;
				}
			}
		}
		
		if(ScoreArea){
			if(ScoreArea.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ScoreArea.GetComponent<iTween>() == null){
				iTween.MoveTo(ScoreArea, iTween.Hash("x", -0.02f, "time", 1, "delay", 0.6));
				Invoke("hideScorePop", 2f);
			}
		}
		if(helpTexture){
			// The activeInHierarchy test keeps the hidden help page from catching taps. A tap sets
			// up the controls and removes the page.
			if(helpTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && helpTexture.gameObject.activeInHierarchy == true){
				ShowHelpPage();
				Debug.Log("Board Click");
				rollerSliderGui.gameObject.SetActive(true);
				SetControls();
				helpType = "controlSym";
				Destroy(helpTexture.gameObject);
			}
		}
		
	}
	
	void ShowHelpPage(){
		helpTexture.gameObject.SetActive(true);
		
	}
	
	void ShowPopUp() {
		pauseBtnObj.transform.position =   pauseBtnPos * 20f;    // sending off camera by * 20, for enable on win and level fail after stop
		PauseObj.transform.position = new Vector3(0f, 0f, 0f);
		
		// The controls are disabled only when SetControls found the steering object.
		if(steeringObj){
			steeringObj.GetComponent<SteeringMe>().enabled = false;
			joysticY.guiTexture.enabled = false;
			rollerSliderGui.gameObject.SetActive(false);
		}
		Time.timeScale = 0;
	}
	void HidePopUp(){
		Time.timeScale = 1;
		pauseBtnObj.transform.position = pauseBtnPos;
		if(steeringObj){
			steeringObj.GetComponent<SteeringMe>().enabled = true;
			joysticY.guiTexture.enabled = true;
			rollerSliderGui.gameObject.SetActive(true);
		}
	}
	
	void LoadPlane (){
		// For example, planeNo 3 loads the resource "F163" at the chosen spawn pose.
		f16Plane = Instantiate(Resources.Load("F16" + planeNo.ToString()), f16Position, f16Rotation) as GameObject;
	}
	
	/// <summary>
	/// Time and score are stored first; the result scene loads 1.3 s later, measured in scaled game
	/// time.
	/// </summary>
	void LevelCompleteByTime(){
		GetLevelCompleteTime();
		Invoke ("LevelComplete", 1.3f);
	}
	
	void LevelComplete(){
		// Adds this level's score to the running total before the result scene reads it.
		int n = PlayerPrefs.GetInt("TotalScore") + PlayerPrefs.GetInt("Score");
		PlayerPrefs.SetInt("TotalScore",n);
		
		Debug.Log("LevelCompleted");
		PlayerPrefs.SetString("ResultType", "LevelComplete");
		
		Application.LoadLevelAsync("LevelResult");
	}
	
	void GetLevelCompleteTime(){
		string timecomplete = TimeManager.instance.GetTime();
		Debug.Log(timecomplete);
		PlayerPrefs.SetString("Time", timecomplete);
		
		SetScore();
	}
	
	/// <summary>
	/// The tiers do not overlap: 30 or more gives 3000, 25 gives 2000, and 12 gives 1000.
	/// </summary>
	void SetScore(){
		float timecomplete = TimeManager.instance.GetTimeFloat();
		if(timecomplete >= 30){
			PlayerPrefs.SetInt("Score", 3000);
		}
		if(timecomplete >= 20 && timecomplete < 30){
			PlayerPrefs.SetInt("Score", 2000);
		}
		if(timecomplete < 20 ){
			PlayerPrefs.SetInt("Score", 1000);
		}
	}

	/// <summary>
	/// The HUD is refreshed only when both texts were found, but the completion check runs in every
	/// case.
	/// </summary>
	void UpdateCoinsAndStar () {
		if(targetText && scoreText){
			
			
			targetText.text = "STARS  : " + PlayerPrefs.GetInt("Star").ToString() + "/" + maxTarget.ToString();
			
			scoreText.text = "SCORE : " + PlayerPrefs.GetInt("Score").ToString() ;
			Invoke("hideScorePop", 2f);
			
		}
		
		CheckLevelComplete();
	}
	
	int ringsToCollect;
	/// <summary>
	/// Sets the star target for each level. Levels outside 1..10, including 0 when "Level" was
	/// never stored, need 3. For example, level 4 needs 7.
	/// </summary>
	void LevelBaseRingsSize(){
		switch(PlayerPrefs.GetInt("Level")){
			case 1:
				ringsToCollect = 3;
				break;
			case 2:
				ringsToCollect = 5;
				break;
			case 3:
				ringsToCollect = 5;
				break;
			case 4:
				ringsToCollect = 7;
				break;
			case 5:
				ringsToCollect = 6;
				break;
			case 6:
				ringsToCollect = 7;
				break;
			case 7:
				ringsToCollect = 7;
				break;
			case 8:
				ringsToCollect = 8;
				break;
			case 9:
				ringsToCollect = 9;
				break;
			case 10:
				ringsToCollect = 9;
				break;
			default:
				ringsToCollect = 3;
				break;
		}
	}

	
	/// <summary>
	/// The level is won once the collected star count reaches the ring target for the level. The
	/// count is stored in PlayerPrefs under "Star", which Awake sets back to 0. Once the win is
	/// pending, later pickups do not schedule LevelComplete again.
	/// </summary>
	void CheckLevelComplete(){
		if(PlayerPrefs.GetInt("Star") >= ringsToCollect && !IsInvoking("LevelComplete")){
			LevelCompleteByTime();
		}
	}
		
		
	/// <summary>
	/// The result scene follows 2.1 s later, measured in scaled game time.
	/// </summary>
	void LevelFailByTime(){
		Invoke ("LevelFail", 2.1f);
	}
	
	void LevelFail(){
		Debug.Log("LevelFailed");
		if(steeringObj){
			steeringObj.GetComponent<SteeringMe>().enabled = false;
			joysticY.guiTexture.enabled = false;
			rollerSliderGui.gameObject.SetActive(false);
		}
		
		// Moves the pause button off-camera, the same way ShowPopUp does, so it cannot be tapped
		// during the transition.
		pauseBtnObj.transform.position =   pauseBtnPos * 20f;
		
		PlayerPrefs.SetString("ResultType","LevelFail");
				
		Application.LoadLevelAsync("LevelResult");
		
	}
	
	/// <summary>
	/// Sets the inset size from the reference layout. For example, on a 1920x1080 screen a 90x400
	/// slider becomes 135x540 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName , float textureWidth, float textureHeight){
		guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
}
