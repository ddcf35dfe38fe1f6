/*
 * Draws a main menu every GUI frame: a full-screen background, skinned buttons that show a video
 * object, load scene 1 or open store pages, and a preview overlay switched by istexture. Music and
 * sound settings are kept in PlayerPrefs as the strings "True" and "False". Start normalises them,
 * the on-screen toggles rewrite them, and Update reads MusicOn every frame to set the global
 * listener volume. Styles are picked by index, so skins needs at least seven custom styles and
 * mySkin at least five.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu4 : MonoBehaviour
{
	public GameObject unityvideo ;
	public AudioClip clik;
	public bool istexture;
	public Texture PreviewTexture;
	
	private Texture backText;
	public Texture musicOnText;								//music on button
	public Texture musicOffText;							//music off button
	public Texture texSoundOn;								//sound on button
	public Texture texSoundOff;								//sound off button
	public Texture texMenu;
	public AudioClip buttonClick;							//sonud for button click
	public Texture BackgroundTexture;
	public GUISkin skins;
	private bool isQuit = false;
	public GUISkin mySkin;									//self made skin for buttons
	private float SW;
	private float SH;
	private bool istexTryMe;
	public GameObject MenuAudio;


	public Menu4()
	{
		SW=Screen.width;
		SH=Screen.height;
		istexTryMe=true;
	}



	/// <summary>
	/// Only an exact "False" stays off; any other stored value, or no value, is saved as "True", so
	/// later checks see one of the two strings.
	/// </summary>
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
	}
	/// <summary>
	/// A toggle clicked in OnGUI takes effect here on the next frame. AudioListener.volume is
	/// global, so muting music also silences the click sounds.
	/// </summary>
	public void  Update (){
		
		
		// Check for music on and off
		if(PlayerPrefs.GetString("MusicOn") == "True")				//for music on
			AudioListener.volume = 1;
		if(PlayerPrefs.GetString("MusicOn") == "False")				//for music off
			AudioListener.volume = 0;
	
	}
	
	public void  OnGUI (){
		
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), BackgroundTexture);
		
		// Opens the preview overlay drawn further down; it stays open across frames because
		// istexture is a field.
		if (GUI.Button (new Rect (Screen.width*(0.85f), Screen.height*(0.00001f),Screen.width*(0.06f), Screen.height*(0.1f)), string.Empty, skins. customStyles [1]))
				istexture =true;

		if(GUI.Button(new Rect(Screen.width*(0.01f),Screen.height*(0.00001f),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty, skins. customStyles [2]))
		{

		}

		// The click clip needs an AudioSource on this object, reached through the audio shortcut.
		if(GUI.Button(new Rect(Screen.width*(0.91f),Screen.height*(0.00001f),Screen.width*(0.08f),Screen.height*(0.1f)),string.Empty, skins. customStyles [3]))
		{
			unityvideo.SetActive(true);
			audio.PlayOneShot(clik);
		}
		// On a 1920x1080 screen this rect works out to x 768, y 594, 384 wide and 140.4 high.
		if(GUI.Button(new Rect(Screen.width*(0.4f),Screen.height*(0.55f),Screen.width*(0.2f),Screen.height*(0.13f)),string.Empty, skins. customStyles [4]))
		{
			Application.LoadLevel(1);
		audio.PlayOneShot(clik);
		}

		if(GUI.Button(new Rect(Screen.width*(0.2f),Screen.height*(0.7f),Screen.width*(0.2f),Screen.height*(0.13f)),string.Empty, skins. customStyles [5]))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter");
			audio.PlayOneShot(clik);
		}
		if(GUI.Button(new Rect(Screen.width*(0.6f),Screen.height*(0.7f),Screen.width*(0.2f),Screen.height*(0.13f)),string.Empty, skins. customStyles [6]))
		{
			Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
			audio.PlayOneShot(clik);
		}

		
		if (istexture) 
		{
			GUI.DrawTexture(new Rect (Screen.width*(0.12f), Screen.height*(0.14f),Screen.width*(0.85f), Screen.height*(0.9f)),PreviewTexture);
			// The close button (x 0.81–0.86, y 0.22–0.29 of the screen) overlaps the panel button
			// (from x 0.2, y 0.25). This one is handled first, so it takes a click in the shared
			// area and the store page is not opened.
			if (GUI.Button (new Rect (Screen.width*(0.81f), Screen.height*(0.22f),Screen.width*(0.05f), Screen.height*(0.07f)), string.Empty, skins. customStyles [0]))
				istexture =false;
			if(GUI.Button(new Rect(Screen.width*(0.2f),Screen.height*(0.25f),Screen.width*(0.65f),Screen.height*(0.65f)),string.Empty, skins. customStyles [0]))
			{
				istexture =false;
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.billiards");
				audio.PlayOneShot(clik);
				
			}
		}
		// Both states use the same rect and differ only in style (3 when on, 4 when off). A click
		// saves the flipped value for Update to apply.
		if(PlayerPrefs.GetString("MusicOn") == "True")
		{
		
			if(GUI.Button(new Rect(Screen.width*(0.1f),Screen.height*(0.00001f),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty, mySkin. customStyles [3]))
			{
				PlayerPrefs.SetString("MusicOn","False");
				PlayerPrefs.Save();
			}
		}
		else
		{if(GUI.Button(new Rect(Screen.width*(0.1f),Screen.height*(0.00001f),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty, mySkin. customStyles [4]))
			{
				PlayerPrefs.SetString("MusicOn","True");
				PlayerPrefs.Save();
			}
		}
		
		if(PlayerPrefs.GetString("SoundOn") == "True")					//if sound status on
		{
			
			if(GUI.Button(new Rect(Screen.width*(0.19f),Screen.height*(0.00001f),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty, mySkin. customStyles [1]))			//sound off button clicked
			{
				PlayerPrefs.SetString("SoundOn","False");
				PlayerPrefs.Save();
			}
		}
		else
		{if(GUI.Button(new Rect(Screen.width*(0.19f),Screen.height*(0.00001f),Screen.width*(0.1f),Screen.height*(0.1f)),string.Empty, mySkin. customStyles [2]))			//sound on button clicked
			{
				PlayerPrefs.SetString("SoundOn","True");
				PlayerPrefs.Save();
			}
		}
	}

	public void  LoadMyResources (){
		
		}
	/// <summary>
	/// Shows the large activity spinner, then yields a zero-second wait; it runs only when started
	/// with StartCoroutine.
	/// </summary>
	public IEnumerator  Load (){
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}
	
}
