using UnityEngine;

public class LevelFailed : MonoBehaviour {
	
	public GUITexture leadBoardGui,achGui,playSMGui,moreGameGui,shareGameGui,glassSetgui,boardSetGui,darkBGTexture,
	titleLC,missionSucGui,congGui,shareAtMGui,planeCrash,playAtMGui;
	
	public GUIText reasonText;
	public GUISkin gskin;
	
	Vector3 leadBoardGuiPos = new Vector3(0.82f,-1f,2f);
	Vector3 achGuiPos = new Vector3(0.1f,-1f,2f);
	Vector3 moreSMGuiPos = new Vector3(0f,-1f,2f);
	Vector3 moreGamePos = new Vector3(0.465f,-1f,2f);
	Vector3 sharGamePos = new Vector3(0.325f,-1f,2f);
	Vector3 playSmGuiPos = new Vector3(0.45f,1f,4f);
	
	Vector3 titlePos = new Vector3(-1f,0.82f,2f);
	Vector3 resultPos = new Vector3(0.52f,0.82f,2f);
	
	Vector3 congraGuiPos = new Vector3(-1.5f,0.8f,5f);
	Vector3 missionSucPos = new Vector3(1.5f,0.5f,5f);
	Vector3 shareAtPos = new Vector3(-1.5f,0.31f,3f);
	Vector3 playAtPos = new Vector3(1.5f,0.31f,3f);
	
	Vector3 boardSetGuiPos = new Vector3(0.24f,0.25f,1.6f);
	
	float buildTexPageWidth = 1280f;
	float buildTexPageHeight = 800f;	
	bool hideGui;
	
	void Start()
	{
		SetLCTextures();
		TweenLCPage();
	}	
	#region LEVELFAIL FUNCTIONS
	void Update()
	{
		ButtonEvent();	
	}
	
	void ButtonEvent()
	{
		if(playAtMGui.GetScreenRect().Contains(Input.mousePosition))
		{
			if (Input.GetMouseButtonDown(0))
			{	
				Application.LoadLevel("Loading");
				AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			}
		}
		if (moreGameGui.GetScreenRect().Contains(Input.mousePosition))
		{
			if (Input.GetMouseButtonDown(0))
			{
				AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
				PlayerPrefs.SetString("ResultType","none");
				Application.LoadLevel("Menu");
			}
		}
		if (shareAtMGui.GetScreenRect().Contains(Input.mousePosition))
		{
			if (Input.GetMouseButtonDown(0))
			{					
				Debug.Log("Share");
				#if UNITY_ANDROID
				DaldaLorAdsManager.Instance.Share();
				#endif	
			}
			
		}
	}
	#endregion
	#region LEVELFAIL PAGE METHODS	
	void SetLCTextures()
	{		
		GuiTextureSizer(missionSucGui,556f,42.4f);
		GuiTextureSizer(congGui,598.5f,51.3f);
		
		reasonText.fontSize = Screen.width/28;
		// Play at menu
		GuiTextureSizer(playAtMGui,69f,69f);
		// Planecrash
		GuiTextureSizer(planeCrash,271f,186f);
		GuiTextureSizer(shareAtMGui,69f,69f);
		GuiTextureSizer(leadBoardGui,69f,69f);
		GuiTextureSizer(achGui,69f,69f);
		GuiTextureSizer(moreGameGui,69,69);
		GuiTextureSizer(shareGameGui,69,69);
		GuiTextureSizer(playSMGui,142f,142f);
		GuiTextureSizer(boardSetGui,646f,394f);
		GuiTextureSizer(glassSetgui,646f,394f);
		GuiTextureSizer(titleLC,706f,53f);
		titleLC.transform.position = titlePos;
		congGui.transform.position = congraGuiPos;
		missionSucGui.transform.position	= missionSucPos;
		
		darkBGTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		darkBGTexture.transform.position = Vector3.zero;	
		
		boardSetGui.transform.position 	= boardSetGuiPos;
		leadBoardGui.transform.position = leadBoardGuiPos;
		achGui.transform.position 		= achGuiPos;
		shareGameGui.transform.position = sharGamePos;
		playSMGui.transform.position 	= playSmGuiPos;
		ShowReasonFails();
		Invoke("LevelFailAd",2);
	}
	
	void LevelFailAd()
	{
		print(" add in Level Fail");
		#if UNITY_ANDROID
		DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		
		DaldaLorAdsManager.Instance.HideGplus();
		#endif
	}
	
	void ShowReasonFails()
	{
		if(PlayerPrefs.GetInt("Attack")==1)
		{
			reasonText.text = "Crash ! ";
		}else
		{
			reasonText.text = "Crash ! ";
		}
	}
	
	void TweenLCPage()
	{
		hideGui = true;
		iTween.MoveTo(congGui.gameObject,iTween.Hash("x",0.26f,"time",1,"delay",0.6));
		iTween.MoveTo(missionSucGui.gameObject,iTween.Hash("x",0.3f,"time",1,"delay",0.6));
		iTween.FadeTo(boardSetGui.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));
		iTween.FadeTo(glassSetgui.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));
	}
	
	void TweenResults()
	{
		iTween.MoveTo(congGui.gameObject,iTween.Hash("x",-1.5,"time",1,"delay",0.6));
		iTween.MoveTo(missionSucGui.gameObject,iTween.Hash("x",1.5,"time",1,"delay",0.6));
		iTween.MoveTo(titleLC.gameObject,iTween.Hash("x",0.245f,"time",1,"delay",0.6));
		iTween.MoveTo(leadBoardGui.gameObject,iTween.Hash("y",0.02f,"time",1,"delay",0.6));
		iTween.MoveTo(achGui.gameObject,iTween.Hash("y",0.02f,"time",1,"delay",0.6));
		iTween.MoveTo(moreGameGui.gameObject,iTween.Hash("y",0.02f,"time",1,"delay",0.6));
		iTween.MoveTo(shareGameGui.gameObject,iTween.Hash("y",0.02f,"time",1,"delay",0.6));
		iTween.MoveTo(playSMGui.gameObject,iTween.Hash("y",0.16f,"time",1,"delay",0.6));
		iTween.FadeTo(boardSetGui.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));
		iTween.FadeTo(glassSetgui.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.6));
	}
	
	void DeTweenLCPage()
	{
		iTween.MoveTo(shareAtMGui.gameObject,iTween.Hash("x",-1.5f,"time",1,"delay",0.6));
		iTween.MoveTo(playAtMGui.gameObject,iTween.Hash("x",1.5f,"time",1,"delay",0.6));

		iTween.FadeTo(boardSetGui.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));
		iTween.FadeTo(glassSetgui.gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.6));
	}
	#endregion
	
	void OnGUI()
	{
		if(!hideGui)
		{
			GUI.skin = gskin;
			GUI.Label(new Rect(Screen.width*0.33f,Screen.height*0.30f,Screen.width*0.1f,Screen.height * 0.1f),"STARS");
			GUI.Label(new Rect(Screen.width*0.33f,Screen.height*0.37f,Screen.width*0.1f,Screen.height * 0.1f),"SCORE");
			GUI.Label(new Rect(Screen.width*0.33f,Screen.height*0.44f,Screen.width*0.3f,Screen.height * 0.1f),"TOTAL SCORE");
			GUI.Label(new Rect(Screen.width*0.52f,Screen.height*0.30f,Screen.width*0.1f,Screen.height * 0.1f),": " + PlayerPrefs.GetInt("Star"));
			GUI.Label(new Rect(Screen.width*0.52f,Screen.height*0.37f,Screen.width*0.1f,Screen.height * 0.1f),": " + PlayerPrefs.GetInt("Score"));
			GUI.Label(new Rect(Screen.width*0.52f,Screen.height*0.44f,Screen.width*0.3f,Screen.height * 0.1f),": " + PlayerPrefs.GetInt("TotalScore"));
		}
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0,0,Screen.width * (textureWidth/buildTexPageWidth),Screen.height * (textureHeight/buildTexPageHeight));
	}
	
	void GuiTextureSizerWithPixels(float valx,float valy,GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(valx,valy,Screen.width * (textureWidth/buildTexPageWidth),Screen.height * (textureHeight/buildTexPageHeight));
	}
}
