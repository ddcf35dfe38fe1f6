/*
 * Holding Escape raises a quit dialog. OnGUI draws the quit texture with two buttons: the left one
 * calls Application.Quit and the right one closes the dialog. The top-right button does nothing
 * when pressed.
 */
using UnityEngine;

public class gg : MonoBehaviour {
	public bool isadd=true;
	public Texture bgs;public bool isquit;
	public Texture quit;
	public GUISkin skins;
	public mainmenui mn;
	// Use this for initialization
	void Start () {

	
	}

	void Update(){
		if(Input.GetKey(KeyCode.Escape)) {
			
			// This is set on every frame Escape is held, and only the dialog's two buttons clear
			// it.
			isquit=true;
		}
	}
	


	void OnGUI(){
	
		if (GUI.Button (new Rect (Screen.width*0.91f, Screen.height*0.00001f,
				     Screen.width*0.08f, Screen.height*0.1f), string.Empty, skins.customStyles [0])) {

				
		}

		
		if (isquit) {
			GUI.DrawTexture (new Rect (Screen.width*0.22f, Screen.height*0.2f,
				     Screen.width*0.6f, Screen.height*0.55f), quit);
			if (GUI.Button (new Rect (Screen.width*0.3f, Screen.height*0.6f,
				     Screen.width*0.1f, Screen.height*0.11f),string.Empty, skins.customStyles [7])) {
					Application.Quit();
					// Application.Quit has no effect in the editor, so this line is what closes
					// the dialog there.
					isquit=false;
					
			}
			
			if (GUI.Button (new Rect (Screen.width*0.68f, Screen.height*0.6f,
				     Screen.width*0.1f, Screen.height*0.11f),string.Empty, skins.customStyles [8])) {
				isquit=false;				
			}
		}
	}

}
