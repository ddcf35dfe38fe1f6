/*
 * Draws the main menu with immediate-mode GUI on each OnGUI call: a play button that loads scene
 * 1, buttons that open store pages, a button that activates the video object hidden in Start, and
 * a popup whose visibility is the static istexture flag.
 */
using UnityEngine;

public class mainmenui : MonoBehaviour {

	public Texture bgs;

	public GUISkin skins;

	public AudioClip clik;

	public static bool istexture = false;

	// Use this for initialization
	void Start () {
        // Hidden at start, so the video object appears only after its button is pressed.
        unityvideo.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
    }

	private void OnGUI()
	{

        

        // Because istexture is static, every instance shares it, and its value outlives a reload
        // of this scene.
        if (istexture) {
            GUI.DrawTexture(
            new Rect(Screen.width * 0.2f, Screen.height * 0.1f, Screen.width * 0.64f, Screen.height * 0.65f),
            bgs);

		// Small button near the popup's top-right corner that only closes the popup.
		if (GUI.Button(new Rect(Screen.width * 0.79f ,Screen.height *  0.16f,Screen.width *  0.1f , Screen.height *  0.07f), string.Empty,
				skins.customStyles[0])) {
				
				istexture = false;
			}
		// Large button covering most of the popup; it closes the popup and opens a store page.
		if (GUI.Button(new Rect(Screen.width *  0.1f ,Screen.height *  0.15f,Screen.width *  0.75f , Screen.height *  0.75f), string.Empty,
				skins.customStyles[0])) {
				istexture = false;
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.snooker.pool");
				audio.PlayOneShot(clik);
		}

        }



		if (GUI.Button(new Rect(Screen.width *  0.85f ,Screen.height *  0.077f,Screen.width *  0.06f , Screen.height *  0.1f), string.Empty,
				skins.customStyles[1])) {

			// The popup shows from the next OnGUI call on.
			istexture = true;

		


		}

		if (GUI.Button(new Rect(Screen.width *  0.86f ,Screen.height *  0.30f,Screen.width *  0.1f , Screen.height *  0.13f), string.Empty,
				skins.customStyles[2])) {

            

		}



		if (GUI.Button(new Rect(Screen.width *  0.86f, Screen.height *  0.45f,Screen.width *  0.1f , Screen.height *  0.13f), string.Empty,
				skins.customStyles[3])) {
            unityvideo.SetActive (true);
			audio.PlayOneShot(clik);	
		

		}

		if (GUI.Button(new Rect(Screen.width *  0.4f ,Screen.height *  0.6f,Screen.width *  0.2f , Screen.height *  0.13f), string.Empty,
				skins.customStyles[4])) {

			// Application.LoadLevel switches scenes at the end of the frame, so the click sound
			// below is still started.
			Application.LoadLevel(1);
			audio.PlayOneShot(clik);
		}	
		if (GUI.Button(new Rect(Screen.width *  0.2f ,Screen.height *  0.78f,Screen.width *  0.2f , Screen.height *  0.13f), string.Empty,
				skins.customStyles[5])) {
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.commando");
			audio.PlayOneShot(clik);
		}
		if (GUI.Button(new Rect(Screen.width *  0.6f ,Screen.height *  0.78f,Screen.width *  0.2f , Screen.height *  0.13f), string.Empty,
				skins.customStyles[6])) {
			
			Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
			audio.PlayOneShot(clik);
		}
	}

	public GameObject unityvideo;

}
