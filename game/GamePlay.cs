/*
 * Runs the in-game HUD through Unity's immediate-mode OnGUI, choosing each GUI pass between the
 * damage overlay, the soldier counter and health bar, the pause dialog and the game-over screen
 * from the static flags isPause and isgameovers and the value of playerHealth. Other scripts share
 * these statics: MarineTroopHitDownToRun lowers playerHealth and raises attack2, which this class
 * reads and later clears. Pausing sets Time.timeScale to 0, mutes audio and disables aim and
 * fpsController, and the resume, restart and menu buttons undo those steps before any scene load.
 * OnGUI relies on Start having loaded the textures and sized the health bar from the screen
 * height.
 */
using UnityEngine;
using System.Collections;

public class GamePlay : MonoBehaviour
{
	/// <summary>
	/// Captured once in Start; the game-over and pause layouts use these,
	/// while other drawing reads Screen.width and Screen.height on every call.
	/// </summary>
	private float SW;
	private float SH;
	public bool isbg = true;
	public bool isbtn = true;
	public aims aim;
	public GameObject unityAd;
	
	public AudioSource audio;
	
	public Texture commando;
	public GameObject img;
	public GameObject txts;
	public GameObject continuebtn;
	
	private Texture damage;
	
	public static bool isGamePaused;
	public static bool isgameovers;
	public static int score;
	public Texture gameLevel;
	private int bestScore;
	public static bool isPause;
	
	public static bool isHideCrossOver;
	
	public GameObject heliActive;
	public GUISkin guiSkin;
	
	private Texture texPause;
	private Texture clockBG;
	private Texture texScore;
	private Texture texBest;
	private Texture clockFG;
	private Texture texBG;
	
	private Texture gameOver;
	private Texture gamePause;
	public Texture shootTex;
	public Texture zoomTex;
	public Texture texLevel1;
	public Texture levelCleared;
	
	public Texture bg;
	
	public static bool isSnipper;
	private int timeReload;
	public static bool isReadarShow;
	
	public Texture texSnipper;
	
	public Texture snipper;
	
	/// <summary>
	/// Read in OnGUI: while false, the shoot texture and zoom button are drawn; nothing in this
	/// class sets it.
	/// </summary>
	public static bool isTextureFireZoom;
	
	private float clockFGMaxWidth;
	/// <summary>
	/// Static, so it survives scene reloads; Start puts it back to 10000, enemy scripts subtract
	/// from it, and any value at or below zero sends OnGUI into the game-over branch.
	/// </summary>
	public static float playerHealth = 10000;
	private float currentHealth;
	public GUISkin txt;
	
	/// <summary>
	/// Health bar frame position and size, all scaled from screen height in Start.
	/// </summary>
	private float btnHealthX;
	private float btnHealthY;
	private float btnHealthWidth;
	private float btnHealthHeight;
	/// <summary>
	/// Recomputed on each GUI pass while health is positive and read by DrawHealthBar.
	/// </summary>
	private float newBarWidth;
	
	public static  bool levelClearEscPressed;
	public static bool isGameOver = true;
	public static AndroidJavaClass pluginClassP;
	public static AndroidJavaObject jObjectP;
	
	public MarineTroopHitDownToRun marinetroop;
	public MSPFps fpsController;
	
	public static bool isRedarShowing;
	
	private void Update()
	{
	}

	// Use this for initialization
	void Start()
	{
		SW = Screen.width;
		SH = Screen.height;
		audio = GetComponent<AudioSource>();
		
		// Statics keep their values across scene reloads, so a restart would otherwise inherit the
		// previous run's score and flags.
		isRedarShowing = false;
		levelClearEscPressed = false;
		score = 0;
		
		// Textures must exist before clockFG.width is read below.
		loadResources();
		playerHealth = 10000;
		loadResources();
		
		clockFGMaxWidth = clockFG.width;
		currentHealth = 100;
		
		// With a screen height of 1080, the bar frame is about 358.6 by 46.4 pixels at (648,
		// 51.8).
		btnHealthWidth = SH * .332f;
		btnHealthHeight = SH * .043f;
		btnHealthX = SH * .6f;
		btnHealthY = SH * .048f;
		
		// Only the stored string "False" silences audio; any other value, or no saved value, takes
		// the else branch, which writes "True" for later reads.
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			AudioListener.volume =0;
			
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			AudioListener.volume =1;
			
		}
		isPause = false ;
		
		
		
		isgameovers = false;
		
		
	}

	
	/// <summary>
	/// Resources.Load returns null for a missing asset, and the as-cast also gives null if the
	/// asset is not a Texture.
	/// </summary>
	void loadResources()
	{
		texPause = Resources.Load("Pause") as Texture;
		
		
		clockBG = Resources.Load("clockBG") as Texture;
		clockFG = Resources.Load("clockFG") as Texture;
		texBG = Resources.Load("texBG") as Texture;
		
		gamePause = Resources.Load("paused") as Texture;
		gameOver = Resources.Load("gameover") as Texture;
		
		zoomTex = Resources.Load("texzoom") as Texture;
		damage = Resources.Load("dmages") as Texture;
		
	}
	
	/// <summary>
	/// A zero time scale stops deltaTime-based movement and WaitForSeconds coroutines, but OnGUI
	/// keeps being called.
	/// </summary>
	void StopScenes()
	{	
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// Clearing isDeathAds stops OnGUI from requesting the game-over interstitial.
	/// </summary>
	void ShowAdds(){
		 isDeathAds=false;
		
	}
	
	/// <summary>
	/// Ends the damage overlay after 0.7 s of scaled time. OnGUI starts one of these on every GUI
	/// event while attack2 is set, so several can be pending at once.
	/// </summary>
	IEnumerator clearDamageFlash()
	{
		yield return new WaitForSeconds(0.7f);
		MarineTroopHitDownToRun.attack2 = false;
	}

	/// <summary>
	/// Limits the game-over interstitial to one request per scene load.
	/// </summary>
	public bool isDeathAds=true;
	void OnGUI()
	{
		
		// Drawn on every pass before GUI.skin is assigned, so it passes style 8 explicitly; its
		// click result is ignored.
		GUI.Button(new Rect(Screen.width*0.8f,Screen.height*0.59f, Screen.width*0.18f ,Screen.height*0.3f),string.Empty,guiSkin.customStyles[8]);
		
		GUI.skin = guiSkin;
		
		// Integer division: a 1920-wide screen gives style 2 size 48 and style 3 size 192.
		guiSkin.customStyles[2].fontSize = Screen.width/40;
		guiSkin.customStyles[3].fontSize = Screen.width/10;
		
		 if(MarineTroopHitDownToRun.attack2)
		 {
			if(!isPause&&!isgameovers){
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),damage);
		
		StartCoroutine(clearDamageFlash());}}
		
		// The counter, pause button and fire controls appear only while the game is running and
		// the player is alive.
		if(!isPause&& playerHealth>0){
			GUI.depth = 0;
			
			DrawGamePlayGUI();
		
		if(!isTextureFireZoom){
			GUI.DrawTexture(new Rect((Screen.width-200),(Screen.height*0.64f),200,200),shootTex);
			
			GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.47f, Screen.width*0.1f ,Screen.height*0.15f),zoomTex,guiSkin.customStyles[1]);
			
		}
				
		}
		
		if(isPause&& playerHealth>0){
			DrawPauseDialog();
		
		
		} 
		// Set after DrawGamePlayGUI has already drawn with style 1, so the size applies from the
		// next pass; at width 1920 it is 64.
		guiSkin.customStyles[1].fontSize = Screen.width/30;
		
		if(playerHealth>0)
		{
			
		
			// At full health both branches give btnHealthWidth / 1.23, about 291.5 for a 1080-high
			// screen. After one hit of 6, the bar is 9994/10000 of that.
			if(playerHealth == 10000 ){
				newBarWidth = (currentHealth/100 * btnHealthWidth)/1.23f;
			}
			else{
				currentHealth = playerHealth;
				newBarWidth = (currentHealth/10000 * btnHealthWidth)/1.23f;
			}
		
		}
		// Runs on every GUI pass once health reaches zero: it stops input, saves the best score
		// and draws the game-over screen.
		if(playerHealth<=0)
		{
			
			isgameovers = true;
			audio.mute = true;
			aim.enabled = false;
			fpsController.enabled = false;
			
			if(isDeathAds){  
				AdmobMIRETRA_Interstitial._showInterstitialImmediately();
				isDeathAds=false;
			}
			
			print("Player Health Down");
			// GetInt returns 0 when no best score is stored, so the first positive score is saved.
			if(score>PlayerPrefs.GetInt("bestScore"))
			{
			bestScore = score;
			PlayerPrefs.SetInt("bestScore",bestScore);
			PlayerPrefs.Save();
			}

			// Uses the SW and SH captured in Start, not the live screen size.
			GUI.DrawTexture(new Rect(0,0,SW,SH),texBG);
			GUI.DrawTexture(new Rect(SW*0.16f,SH*0.2f,SW*0.65f,SH*0.6f),gameOver);
			
			// Time scale goes back to 1 before reloading the current scene, since a pause may have
			// left it at 0.
			if(GUI.Button(new Rect(SW*0.63f,SH*0.50f ,SH*0.16f,SH*0.13f),string.Empty,guiSkin.customStyles[5])){
				Time.timeScale = 1;
				fpsController.enabled = true;
				Application.LoadLevel(Application.loadedLevel);
				isgameovers=false;
				
				audio.mute = false;
				aim.enabled = true;
				MSPFps.isfire = false;
				
			}
			
			// Returns to the scene at build index 0.
			if(GUI.Button(new Rect(SW*0.25f,SH*0.50f ,SH*0.16f,SH*0.13f),string.Empty,guiSkin.customStyles[6])){
				Time.timeScale = 1;
				
				Application.LoadLevel(0);
				fpsController.enabled = true;
				isgameovers=false;
				audio.mute = false;
				aim.enabled = true;
				MSPFps.isfire = false;
		
			}
		}
		DrawHealthBar();
	}
	
	
	/// <summary>
	/// The fill is drawn first and the frame over it. At height 1080 the fill starts at (694.4,
	/// 91.3) and its height is 46.44 − 74.30 = −27.86.
	/// </summary>
	void DrawHealthBar(){
		
		if(isPause||playerHealth<=0)
		{
		return;
		}
		
		GUI.DrawTexture(new Rect(SH*0.643f,SH*0.065f+(SH*0.065f*0.3f),newBarWidth,btnHealthHeight-btnHealthHeight*1.6f),clockFG);
		GUI.DrawTexture(new Rect(btnHealthX,btnHealthY,btnHealthWidth,btnHealthHeight),clockBG);
		
		
	}
		
	/// <summary>
	/// Called on each pass while paused and alive; it re-asserts the static pause flags that other
	/// scripts read, then handles the resume, restart and menu buttons.
	/// </summary>
	void DrawPauseDialog()
	{
		isGamePaused = true;
		isRedarShowing = true;
		isHideCrossOver = false; 
		isReadarShow = true;
		
		guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
		guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
		guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * .1f;
		guiSkin.horizontalSliderThumb.fixedHeight =btnHealthHeight;
		
		GUI.DrawTexture(new Rect(SW*0.16f,SH*0.2f,SW*0.65f,SH*0.6f),gamePause);
		
		if(isPause){
			// Resume restores volume from the saved setting and reverses every step taken by the
			// pause button in DrawGamePlayGUI.
			if(GUI.Button(new Rect(SW*0.36f,SH*0.46f,SH*0.35f,SH*0.15f),string.Empty,guiSkin.customStyles[4])){
				
					AudioListener.volume = PlayerPrefs.GetString("SoundOn") == "False" ? 0 : 1;
					audio.mute = false;
				
				isReadarShow = false ;
				
				isGamePaused = false;
				isPause = false;
				Time.timeScale = 1.0f;
				isRedarShowing = false;
				fpsController.enabled = true;
				isHideCrossOver=false;
				unityAd.SetActive(false);
				aim.enabled = true;
			}
		}
			
			// Volume is forced to 1 here, but Start applies the saved sound setting again after
			// the reload.
			if(GUI.Button(new Rect(SW*0.63f,SH*0.63f ,SH*0.16f,SH*0.13f),string.Empty,guiSkin.customStyles[5])){  //FOR RESTART
				audio.mute = false;
				Time.timeScale = 1;
				AudioListener.volume =1;
				MSPFps.isfire = false;
				
					StartCoroutine(Load());	
					isPause = false;
				print("Restart");
				isHideCrossOver=false;
				fpsController.enabled = true;
				Application.LoadLevel(Application.loadedLevel);
					aim.enabled = true;
					unityAd.SetActive(false);
			}
			
			if(GUI.Button(new Rect(SW*0.25f,SH*0.63f ,SH*0.16f,SH*0.13f),string.Empty,guiSkin.customStyles[6])){
				audio.mute = false;
				Time.timeScale = 1;
				isGamePaused = false;
			
				StartCoroutine(Load());
				Application.LoadLevel(0);
				fpsController.enabled = true;
				aim.enabled = true;
				unityAd.SetActive(false);
				MSPFps.isfire = false;
				
			}
		
	}
	
	/// <summary>
	/// The soldier count is shown against a per-scene target: 6 in scene 2, 8 in scenes 3 to 10,
	/// and no label in other scenes.
	/// </summary>
	void DrawGamePlayGUI()
	{
		if(Application.loadedLevel==2){
			GUI.Label(new Rect(SH*0.00001f,SH*0.34f,SH*0.2f,SH*0.2f),"Soldiers :  "+score+"/6",guiSkin.customStyles[1]);
		}
		if(Application.loadedLevel==3){
			GUI.Label(new Rect(SH*0.00001f,SH*0.34f,SH*0.2f,SH*0.2f),"Soldiers :  "+score+"/8",guiSkin.customStyles[1]);
		}
		if(Application.loadedLevel==4){
			GUI.Label(new Rect(SH*0.00001f,SH*0.34f,SH*0.2f,SH*0.2f),"Soldiers :  "+score+"/8",guiSkin.customStyles[1]);
		}
		if(Application.loadedLevel==5){
			GUI.Label(new Rect(SH*0.00001f,SH*0.34f,SH*0.2f,SH*0.2f),"Soldiers :  "+score+"/8",guiSkin.customStyles[1]);
		}
		if(Application.loadedLevel==6){
			GUI.Label(new Rect(SH*0.00001f,SH*0.34f,SH*0.2f,SH*0.2f),"Soldiers :  "+score+"/8",guiSkin.customStyles[1]);
	
		}
		if(Application.loadedLevel==7){
			GUI.Label(new Rect(SH*0.00001f,SH*0.34f,SH*0.2f,SH*0.2f),"Soldiers :  "+score+"/8",guiSkin.customStyles[1]);
		}
		if(Application.loadedLevel==8){
			GUI.Label(new Rect(SH*0.00001f,SH*0.34f,SH*0.2f,SH*0.2f),"Soldiers :  "+score+"/8",guiSkin.customStyles[1]);
		}
		if(Application.loadedLevel==9){
			GUI.Label(new Rect(SH*0.00001f,SH*0.34f,SH*0.2f,SH*0.2f),"Soldiers :  "+score+"/8",guiSkin.customStyles[1]);
		}
		if(Application.loadedLevel==10){
			GUI.Label(new Rect(SH*0.00001f,SH*0.34f,SH*0.2f,SH*0.2f),"Soldiers :  "+score+"/8",guiSkin.customStyles[1]);
		}
		
		
		// On Android, Escape is the back key. The pause dialog's buttons undo each of the steps
		// below.
		if(GUI.Button(new Rect(SW*0.85f,SH*0.02f, SW*0.12f ,SH*0.15f),string.Empty,guiSkin.customStyles[9])|| Input.GetKeyDown(KeyCode.Escape)){
			
					audio.mute = true;
						aim.enabled = false;
					
				Time.timeScale = 0;
				isPause = true;
			
			fpsController.enabled = false;
			
			unityAd.SetActive(true);
			isHideCrossOver = true;
			return;
			}
		
		}
#region ALTERNATIVE
	/// <summary>
	/// Shows the large platform activity spinner before a scene load; the zero-second wait ends the
	/// coroutine on a later frame.
	/// </summary>
	IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		
		yield return new WaitForSeconds(0);
		
	}
	#endregion
}
