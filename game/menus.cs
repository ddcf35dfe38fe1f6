using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menus : MonoBehaviour
{
	
	private Texture2D mainMenuBtnBG;
	public GUIStyle musicOnText;							//music on button
	public GUIStyle musicOffText;							//music off button
	public GUIStyle texSoundOn;								//sound on button
	public GUIStyle texSoundOff;							//sound off button
	
	public AudioClip buttonClick;							//sonud for button click
	
	/// <summary>
	/// Static, so every Menus instance shares the quit state and it persists across scene loads
	/// while the app runs.
	/// </summary>
	[System.NonSerialized]
	public static bool isQuit=false;
	
	public GUISkin mySkin;									//self made skin for buttons
	private float SW;
	private float SH;
	private Rect rectTryMe;
	private bool istexTryMe;
	public GameObject MenuAudio;


	/// <summary>
	/// Screen size is cached here, before Start, and OnGUI lays buttons out from these cached
	/// values. For a 720 pixel tall screen, rectTryMe is a square 184.32 on a side at y 535.68, in
	/// the bottom left corner.
	/// </summary>
	public void Awake()
	{
		SW=Screen.width;
		SH=Screen.height;
		
		rectTryMe=new Rect(0,Screen.height-(Screen.height*(0.256f)),(Screen.height*(0.256f)),(Screen.height*(0.256f)));
		istexTryMe=true;
	}
	
	

	public void  Start (){
		
		// Check for sound and show appropriate button
		if(PlayerPrefs.GetString("MusicOn") == "False")							//music status off
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else																//music status on
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		
		
		if(PlayerPrefs.GetString("SoundOn") == "False")						//sound status off
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else																//sound status on
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		
		// Must run before the first OnGUI, because the four button styles get their background
		// textures here.
		LoadMyResources ();
	}
	public void  Update (){
		
		// GetKeyDown fires once per press, so each back press flips the state. While it is true,
		// OnGUI draws no buttons.
		if(Input.GetKeyDown(KeyCode.Escape))
			isQuit = !isQuit;
		
		// Check for music on and off
		if(PlayerPrefs.GetString("MusicOn") == "True")				//for music on
			MenuAudio.gameObject.SetActive(true);
		
		// Music is turned off by deactivating the MenuAudio object, so other audio sources keep
		// playing.
		if(PlayerPrefs.GetString("MusicOn") == "False")				//for music off
			MenuAudio.gameObject.SetActive(false);
		
	}
	
	public void  OnGUI (){
		
		if(!isQuit)
		{
			if(PlayerPrefs.GetString("MusicOn") == "True")				//if music status on
			{
			
				if(GUI.Button(new Rect(SW*(0.051f),SH*(0.33f),SW*(0.1f),SH*(0.1f)),string.Empty, musicOnText))				//music off button cliked
				{
					PlayerPrefs.SetString("MusicOn","False");
					PlayerPrefs.Save();
				}
			}
			else
			{if(GUI.Button(new Rect(SW*(0.051f),SH*(0.33f),SW*(0.1f),SH*(0.1f)),string.Empty, musicOffText))				//music on button cliked
				{
					PlayerPrefs.SetString("MusicOn","True");
					PlayerPrefs.Save();
				}
			}
			
			if(PlayerPrefs.GetString("SoundOn") == "True")					//if sound status on
			{
				
				if(GUI.Button(new Rect(SW*(0.051f),SH*(0.47f),SW*(0.1f),SH*(0.1f)),string.Empty, texSoundOn))			//sound off button clicked
				{
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
				}
			}
			else
			{if(GUI.Button(new Rect(SW*(0.051f),SH*(0.47f),SW*(0.1f),SH*(0.1f)),string.Empty, texSoundOff))			//sound on button clicked
				{
					PlayerPrefs.SetString("SoundOn","True");
					PlayerPrefs.Save();
				}
			}
		}
		else
			print("jkgj");
		
	}

	public void  LoadMyResources (){
		
		// Each texture must sit in a Resources folder under this name. If it does not, the style
		// is left with no background.
		musicOnText.normal.background = (Texture2D)Resources.Load("Music_On_Btn");			//pass music on button in Music On 
		musicOffText.normal.background = (Texture2D)Resources.Load("Music_Off_Btn");			//pass music off button in Music Off
		texSoundOn.normal.background = (Texture2D)Resources.Load("Sound_On_Btn");			//pass sound on button in Sound On
		texSoundOff.normal.background = (Texture2D)Resources.Load("Sound_Off_Btn");			//pass sound off button in Sound off
		
	}
	
	public IEnumerator  Load (){
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}
	
}
