/*
 * Counts a level's time limit down on screen and ends the level when it runs out. Start calls
 * ResetTimer, which picks the limit from the saved "Level". OnGUI then subtracts frame time and
 * draws what is left as mm:ss. At zero it stops the count, sets "Attack" to 0 and sends
 * "LevelFail" to the GameManager object found in Start.
 */
using UnityEngine;
using System;

public class TimeManager : MonoBehaviour {
	
	public static bool isnotReset = true;
	public static TimeManager instance;
	
	public GUISkin TimeSkin;
	GameObject GameM;
	
	
	public static float guiTime = 60;
	
	
	GUIStyle myStyle = new GUIStyle();
	
	public static float startTime;
	public static float restSeconds;
	 
	public static int roundedRestSeconds;
	int  displaySeconds;
	int displayMinutes;
	int countDownSeconds ;
	public static string text;
	
	Font myFont;
	
	bool start;
	
	
	
	float timePos;
	
	bool timerfalse = false;
	
	// Use this for initialization
	void Start () {
		instance = this;
		ResetTimer();
		ControlFontSize (TimeSkin);
		
		GameM =GameObject.Find("GameManager"); 
		
		

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static void ResetTimer()
	{
		
		startTime = Time.time;
		
		// Levels outside 1 to 10 match no case, so guiTime keeps its previous value, which is 60
		// at first.
		switch (PlayerPrefs.GetInt ("Level")) {
			case 1:
				guiTime = 60;
				break;
			case 2:
				guiTime = 100;
				break;
			case 3:
				guiTime = 100;
				break;
			case 4:
				guiTime = 120;
				break;
			case 5:
				guiTime = 120;
				break;
			case 6:
				guiTime = 160;
				break;
			case 7:
				guiTime = 160;
				break;
			case 8:
				guiTime = 180;
				break;
			case 9:
				guiTime = 180;
				break;
			case 10:
				guiTime = 180;
				break;
		}
		
		
	}
	
	void IncreaseTime()
	{
		guiTime +=10;
	}
	
	public string GetTime()
	{
		return text;
		
	}
	
	public float GetTimeFloat()
	{
		return guiTime;
		
	}
	
	void TimerFalse()
	{
		timerfalse = true;
	}
	
	
	void OnGUI(){
		
		GUI.skin = TimeSkin;
		// The count pauses while the saved "HelpShowing" is "true" and stops for good once
		// timerfalse is set.
		if(!timerfalse && PlayerPrefs.GetString("HelpShowing") != "true")
		{
		// OnGUI runs for layout, repaint and each input event; only the repaint, once a frame,
		// takes the frame's time off, so a guiTime of 60 lasts 60 seconds.
		if(Event.current.type == EventType.Repaint)
			guiTime -= Time.deltaTime;
		restSeconds = (countDownSeconds - guiTime);
		
		if(restSeconds==60)
		{
		print("One Minute Left");

		}
		
		
		// countDownSeconds stays 0, so restSeconds is minus the time left and Abs recovers the
		// digits: guiTime 75.3 gives -75.3, ceiling -75, then 15 seconds and 1 minute, shown as
		// "01:15".
		roundedRestSeconds = Mathf.CeilToInt (restSeconds);
		displaySeconds = Math.Abs (roundedRestSeconds%60);
		displayMinutes = Math.Abs (roundedRestSeconds/60);
		
		GUI.color = Color.white;
		
		
		text = string.Format ("{0:00}:{1:00}",displayMinutes,displaySeconds);
		
		GUI.Label (new Rect (Screen.width/2.1f,timePos,Screen.width/3,Screen.height/3), text );
		GUI.Label (new Rect (Screen.width/2.1f,timePos,Screen.width/3,Screen.height/3), text );
		
			if(guiTime <=0)
			{
				countDownSeconds =0;
				restSeconds = 0;
				guiTime = 0;
				timerfalse = true;
				
				
				PlayerPrefs.SetInt("Attack",0);
				
				GameM.SendMessage("LevelFail");
			}
		}
		
		
		
	}
	
	private void ControlFontSize( GUISkin gSkin ){
		if (Screen.width > 1024) {
			// Font size follows screen width; for example, 1920 / 48 gives 40.
			gSkin.label.fontSize = (Screen.width/48);
			gSkin.box.fontSize = (Screen.width/48);
		} else {
			gSkin.label.fontSize = (Screen.width/48);
			gSkin.box.fontSize = (Screen.width/48);
			
		}
	}
}
