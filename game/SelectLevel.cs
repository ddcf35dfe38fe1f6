/*
 * Draws the level-select screen with immediate-mode GUI over a background captured at its start
 * size. The back button and level 1 are always clickable. Each later level shows its button only
 * when the previous level's clearance flag is stored as the string "true" in PlayerPrefs, and
 * otherwise shows a locked texture in the same rectangle. A click loads the chosen scene, starts
 * Load to show the device activity indicator, and plays the click sound.
 */
using UnityEngine;
using System.Collections;

public class SelectLevel : MonoBehaviour {

	/// <summary>
	/// Drawn first in OnGUI, so every button and locked texture is drawn on top of it.
	/// </summary>
	public Texture BG;		
	
	public Texture level1;
	public Texture level2;
	/// <summary>
	/// Each levelNLocked texture fills level N's slot while level N-1 is not cleared; level 1 has
	/// no locked variant because it is never gated.
	/// </summary>
	public Texture level2Locked;
	public Texture level3;
	public Texture level3Locked;
	public Texture level4;
	public Texture level4Locked;
	public Texture level5;
	public Texture level5Locked;
	
	public Texture level6;
	public Texture level6Locked;
	public Texture level7;
	public Texture level7Locked;
	public Texture level8;
	public Texture level8Locked;
	public Texture level9;		
	public Texture level9Locked;
	public Texture level10;
	public Texture level10Locked;

	public Texture level11;
	public Texture level11Locked;
	public Texture level12;
	public Texture level12Locked;
	public Texture level13;
	public Texture level13Locked;
	public Texture level14;
	public Texture level14Locked;
	public Texture level15;
	public Texture level15Locked;
	
	/// <summary>
	/// Captured once in Start, so the background keeps its first size if the screen
	/// resolution or orientation changes later.
	/// </summary>
	float SW;		
	float SH;		
	
	/// <summary>
	/// Its customStyles array is indexed by level number for levels 1 to 15, and the back button
	/// uses index 16, so it needs at least 17 entries.
	/// </summary>
	public GUISkin gamelevelsSkins;
	public AudioClip click;
	
	
	// Use this for initialization
	void Start () {
		SW = Screen.width;
		SH = Screen.height;
		
	}

	
	
	
	void loadDisplayAd()
	{
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// Escape is also reported for the Android back button, so either one returns to scene 0.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}
		
	}
	
	
	
	
	void OnGUI()
	{

		// OnGUI can run several times per frame, once per GUI event, so the skin, the layout and
		// the PlayerPrefs reads are redone on each call; GUI.Button reports true only on the event
		// where the click completes.
		GUI.skin = gamelevelsSkins;
		
		// Uses the size captured in Start, while every button below scales with the live Screen
		// size.
		GUI.DrawTexture(new Rect(0, 0, SW, SH), BG);
		// Back button in the top-left corner, styled by customStyles[16]; it goes to scene 0 like
		// Escape.
		if (GUI.Button(new Rect(0.01f * Screen.width, 0.02f * Screen.height, Screen.width * 0.14f, 0.088f * Screen.height),string.Empty, gamelevelsSkins.customStyles[16]))
		{
			Application.LoadLevel(0);
			StartCoroutine(Load());

			audio.PlayOneShot(click);
		}

		// Each level button loads scene index level + 1, so level 1 loads scene 2. Buttons are 10%
		// of the width by 17.5% of the height; on a 1280x720 screen this one sits at (89.6, 172.8)
		// and is 128x126.
		if (GUI.Button(new Rect(0.07f * Screen.width, 0.24f * Screen.height, Screen.width * 0.1f, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[1]))
		{
			Application.LoadLevel(2);
			StartCoroutine(Load());

			audio.PlayOneShot(click);
		}	

	
		// Level N+1 unlocks only when "levelNcleared" holds exactly "true"; a missing key or any
		// other value, including "True", falls to the else branch.
		if (PlayerPrefs.GetString("level1cleared") == "true")
		{
			print("Level1 cleared");

			// The first row is at 24% of the height, with columns at 7%, 29%, 49%, 67% and 85% of
			// the width, so the gaps between columns are not all equal.
			if (GUI.Button(new Rect(0.29f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[2]))
			{
				Application.LoadLevel(3);

				StartCoroutine(Load());

				audio.PlayOneShot(click);
			}	
		}
		else
		{
			// The locked texture reuses the button's rectangle, so the slot stays in place
			// whichever branch draws it.
			GUI.DrawTexture(new Rect(0.29f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level2Locked);
		}

		if (PlayerPrefs.GetString("level2cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.49f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[3]))
			{
				Application.LoadLevel(4);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.49f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level3Locked);
		}


		if (PlayerPrefs.GetString("level3cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.67f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[4]))
			{
				Application.LoadLevel(5);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.67f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level4Locked);
		}
		
		if (PlayerPrefs.GetString("level4cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.85f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[5]))
			{
				Application.LoadLevel(6);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.85f * Screen.width, 0.24f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level5Locked);
		}
		
		
		
		
		if (PlayerPrefs.GetString("level5cleared") == "true")
		{
			print("Level1 cleared");
			
			// The second row at 45% of the height reuses the same five columns; level 6 loads
			// scene 7.
			if (GUI.Button(new Rect(0.07f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[6]))
			{
				Application.LoadLevel(7);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.07f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level6Locked);
		}
		
		if (PlayerPrefs.GetString("level6cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.29f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[7]))
			{
				Application.LoadLevel(8);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.29f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level7Locked);
		}
		
		if (PlayerPrefs.GetString("level7cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.49f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[8]))
			{
				Application.LoadLevel(9);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.49f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level8Locked);
		}
		
		
		if (PlayerPrefs.GetString("level8cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.67f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[9]))
			{
				Application.LoadLevel(10);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.67f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level9Locked);
		}
		
		if (PlayerPrefs.GetString("level9cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.85f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[10]))
			{
				Application.LoadLevel(11);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.85f * Screen.width, 0.45f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level10Locked);
		}
		// Third row at 66% of screen height. These buttons also load the level's number plus one:
		// scenes 12 to 16.
		if (PlayerPrefs.GetString("level10cleared") == "true")
		{
			print("Level1 cleared");
			
			if (GUI.Button(new Rect(0.07f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[11]))
			{
				Application.LoadLevel(12);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.07f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level11Locked);
		}
		
		if (PlayerPrefs.GetString("level11cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.29f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[12]))
			{
				Application.LoadLevel(13);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.29f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level12Locked);
		}
		
		if (PlayerPrefs.GetString("level12cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.49f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[13]))
			{
				Application.LoadLevel(14);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.49f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level13Locked);
		}
		
		
		if (PlayerPrefs.GetString("level13cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.67f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[14]))
			{
				Application.LoadLevel(15);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.67f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level14Locked);
		}
		
		if (PlayerPrefs.GetString("level14cleared") == "true")
		{
			
			if (GUI.Button(new Rect(0.85f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height),string.Empty, gamelevelsSkins.customStyles[15]))
			{
				// Level 15 loads scene 16, so the build needs scene indices up to 16 for every
				// button to load.
				Application.LoadLevel(16);
				StartCoroutine(Load());
				audio.PlayOneShot(click);
			}	
		}
		else
		{
			GUI.DrawTexture(new Rect(0.85f * Screen.width, 0.66f * Screen.height, 0.1f * Screen.width, 0.175f * Screen.height), level15Locked);
		}
		
		
		
	}

	/// <summary>
	/// Started on each click after LoadLevel has been requested; it shows the large Android
	/// activity indicator and then yields once.
	/// </summary>
	IEnumerator Load()
	{
		// The style is set before StartActivityIndicator so that the indicator shows in this
		// style.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		// A zero-second wait still suspends until a later frame; nothing runs after it, so this
		// coroutine never stops the indicator.
		yield return new WaitForSeconds(0);
	}



}
