/*
 * Draws a full-screen background and a grid of numbered buttons through the immediate-mode GUI,
 * and each button loads a scene by build index. OnGUI can run several times per frame, so every
 * rectangle is recomputed from the current Screen size on each call and follows resolution
 * changes. A button labelled n loads build index n + 1, so "7" loads 8; Back loads index 2, the
 * same as button 1.
 */
using UnityEngine;

public class selectlevell : MonoBehaviour
{
		public Texture bg;

		void Start ()
		{
		
		}
	
		void Update ()
		{
		
		}



		void OnGUI ()
		{
				// Drawn before the buttons so that every button below renders over it, stretched
				// across the whole screen.
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg);

				// GUI.Button returns true only on the GUI pass where the click lands, so each
				// branch triggers a single load per click.
				if (GUI.Button (new Rect ((Screen.width * 0.01f), (Screen.height * 0.01f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "Back")) {
						Application.LoadLevel (2);

				}
				// Buttons sit in five columns at 10%, 30%, 50%, 70% and 90% of width, each 10% of
				// width by 10% of height; on a 1920x1080 screen button 1 spans x 192 to 384 and y
				// 108 to 216.
				if (GUI.Button (new Rect ((Screen.width * 0.1f), (Screen.height * 0.1f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "1")) {
						Application.LoadLevel (2);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.3f), (Screen.height * 0.1f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "2")) {
						Application.LoadLevel (3);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.5f), (Screen.height * 0.1f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "3")) {
						Application.LoadLevel (4);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.7f), (Screen.height * 0.1f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "4")) {
						Application.LoadLevel (5);
				}
				// Starting at 90% with a width of 10%, this last column ends exactly at the right
				// edge of the screen.
				if (GUI.Button (new Rect ((Screen.width * 0.9f), (Screen.height * 0.1f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "5")) {
						Application.LoadLevel (6);
				}
				// The second row starts at 30% of height; the third row, at 50%, holds only
				// buttons 11 to 14.
				if (GUI.Button (new Rect ((Screen.width * 0.1f), (Screen.height * 0.3f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "6")) {
						Application.LoadLevel (7);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.3f), (Screen.height * 0.3f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "7")) {
						Application.LoadLevel (8);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.5f), (Screen.height * 0.3f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "8")) {
						Application.LoadLevel (9);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.7f), (Screen.height * 0.3f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "9")) {
						Application.LoadLevel (10);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.9f), (Screen.height * 0.3f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "10")) {
						Application.LoadLevel (11);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.1f), (Screen.height * 0.5f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "11")) {
						Application.LoadLevel (12);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.3f), (Screen.height * 0.5f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "12")) {
						Application.LoadLevel (13);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.5f), (Screen.height * 0.5f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "13")) {
						Application.LoadLevel (14);
				}
				if (GUI.Button (new Rect ((Screen.width * 0.7f), (Screen.height * 0.5f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "14")) {
						Application.LoadLevel (15);
				}

		}
}
