/*
 * Quit confirmation over the Menu4 screen. Holding Escape sets isquit, and while it is set OnGUI
 * covers the screen with a backdrop and dialog texture and disables the linked menu, so its GUI
 * and Update stop. One button calls Application.Quit; the other dismisses the dialog and
 * re-enables the menu.
 */
using UnityEngine;

[System.Serializable]
public class quits : MonoBehaviour
{
	
	
	
	public Texture BackgroundTexture;
	
	public bool isquit=false;
	public Texture quit;
	public GUISkin skins;

	
	public Menu4 menu;

	public void  Start (){
	
	}
	public void  Update (){
		
		if(Input.GetKey (KeyCode.Escape))
		{
			isquit=true;
		}
	}
	public void  OnGUI (){
		if (GUI.Button (new Rect (Screen.width*(0.91f), Screen.height*(0.00001f),Screen.width*(0.08f), Screen.height*(0.1f)), string.Empty, skins. customStyles [0])) {
			
				}
		if(isquit)
		{
		GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height),BackgroundTexture);
		GUI.DrawTexture(new Rect ((Screen.width*(0.22f)), (Screen.height*(0.2f)), (Screen.width*(0.6f)), (Screen.height*(0.55f))),quit);		
				menu.enabled =false;
			if(GUI.Button(new Rect(Screen.width*(0.3f),Screen.height*(0.6f),Screen.width*(0.1f),Screen.height*(0.11f)),string.Empty, skins. customStyles [7]))					// close
			{
				// Resetting after Quit restores the menu where the call has no effect, such as in
				// the editor.
				Application.Quit();
				isquit =false;
				menu.enabled =true;
			}
				if(GUI.Button(new Rect(Screen.width*(0.68f),Screen.height*(0.6f),Screen.width*(0.1f),Screen.height*(0.11f)),string.Empty, skins. customStyles [8]))
				{
				isquit =false;
				menu.enabled =true;
				
				
				}


		}
	}
	
}
