/*
 * Toggles a scope view from one on-screen button. With count at 0, a press steps the camera's
 * field of view down to 11, covers the screen with an overlay and hides the gun. With count at 1,
 * a press steps the view back out to 42 and restores the gun half a second later, which is after
 * zoomOut's roughly 0.3 s of waits.
 */
using UnityEngine;
using System.Collections;

public class aims : MonoBehaviour {

	public Texture aimbgs;
	public bool isaim;
	public GameObject gun;
		/// <summary>
		/// The two buttons move this between 0 and 1, and its value picks which button is drawn;
		/// both buttons share the same rectangle.
		/// </summary>
		public int count;
		public GUISkin skins;
	public Transform playercam;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

	void OnGUI(){


	

		if (count==0) {

						// The rectangle is in screen fractions; on a 1920x1080 screen the button
						// sits at 1651.2, 345.6 and is 192 by 162.
						if (GUI.Button (new Rect (Screen.width*0.86f, Screen.height*0.32f,
				     Screen.width*0.1f, Screen.height*0.15f), string.Empty, skins.customStyles [0])) {
				// A zoom-out still running, and its return of the gun, stop here, so the zoom-in
				// ends at 11 with the overlay up.
				StopAllCoroutines();
				StartCoroutine(zoomIn());
				isaim=true;
				count=count+1;
				print (string.Empty+count);
		
						}
		}

		if (isaim) {
		
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),aimbgs);
			// This is reapplied on every GUI pass while aiming, so the gun comes back only once
			// endAim clears isaim.
			gun.SetActive (false);
		
		}

				if (count==1) {
						if (GUI.Button (new Rect (Screen.width*0.86f, Screen.height*0.32f,
				     Screen.width*0.1f, Screen.height*0.15f), string.Empty, skins.customStyles [0])) {
				StartCoroutine(zoomOut());
				StartCoroutine(endAim());
						count=count-1;
						print (string.Empty+count);
			
			
				}
		}

	}

	IEnumerator endAim(){
		yield return new WaitForSeconds (0.5f);
		isaim = false;
		gun.SetActive (true);
		
	}

	IEnumerator zoomIn(){

		yield return new WaitForSeconds (0.03f);
				
				// Mathf.Lerp clamps t to 1, so a t of 200 sets the view straight to the target:
				// from 60 it becomes 35, then each step takes off 3 more degrees every 0.03 s.
				playercam.camera.fieldOfView = Mathf.Lerp(playercam.camera.fieldOfView, 35.0f,200);
				yield return new WaitForSeconds (0.03f);
				playercam.camera.fieldOfView = Mathf.Lerp(playercam.camera.fieldOfView, 32.0f,200);

				yield return new WaitForSeconds (0.03f);
				playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 29.0f,200);
				yield return new WaitForSeconds (0.03f);
				
				playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 26.0f,200);
				yield return new WaitForSeconds (0.03f);
				
				playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 23.0f,200);
				yield return new WaitForSeconds (0.03f);
				
				playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 20.0f,200);
				
				yield return new WaitForSeconds (0.03f);
				
				playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 17.0f,200);
				
				yield return new WaitForSeconds (0.03f);
				
				playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 14.0f,200);
				
				yield return new WaitForSeconds (0.03f);

				playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 11.0f,200);
				
	}


	IEnumerator zoomOut(){
		
		yield return new WaitForSeconds (0.03f);
		
		// Climbs from 11 by 3 per step to 35, then jumps to 42 as the last step.
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 11.0f,200);
		yield return new WaitForSeconds (0.03f);
		
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 14.0f,200);
		
		yield return new WaitForSeconds (0.03f);
		
		
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 17.0f,200);
		yield return new WaitForSeconds (0.03f);
		
		
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 20.0f,200);
		
		yield return new WaitForSeconds (0.03f);
		
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 23.0f,200);
		
		yield return new WaitForSeconds (0.03f);
		
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 26.0f,200);
		
		yield return new WaitForSeconds (0.03f);
		
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 29.0f,200);
		
		yield return new WaitForSeconds (0.03f);
		
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 32.0f,200);
		yield return new WaitForSeconds (0.03f);
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 35.0f,200);
		
		yield return new WaitForSeconds (0.03f);
		
		playercam.camera.fieldOfView=Mathf.Lerp(playercam.camera.fieldOfView, 42.0f,200);
		
	}
}
