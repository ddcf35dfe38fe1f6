/*
 * Keeps the player controls disabled until continueBtn is called. Start turns off the fps
 * controller, GamePlay, radar and aim components. continueBtn sets Time.timeScale back to 1, which
 * myy sets to 0, then hides the intro objects, re-enables those components and sets the static
 * isinst flag.
 */
using UnityEngine;

public class startwork : MonoBehaviour
{
		public GameObject img;
		public GameObject txts;
		public GameObject continuebtn;
		public MSPFps fpsController;
		public GamePlay gmplay;
		public Radar2 radar;
		public aims aim;
		public Texture bgs;
		/// <summary>
		/// Static, so it is shared by all instances and is not reset by this component's Start.
		/// </summary>
		static public bool isinst = false;

		void Start ()
		{
				fpsController.enabled = false;
				gmplay.enabled = false;
				radar.enabled = false;
				aim.enabled = false;
		}

		void Update ()
		{
		
		}

		public void continueBtn ()
		{
				Time.timeScale = 1;
				mainimg.isimgs = false;
				img.SetActive (false);
				txts.SetActive (false);
				continuebtn.SetActive (false);
				fpsController.enabled = true;
				gmplay.enabled = true;
				radar.enabled = true;
				aim.enabled = true;
				isinst = true;
		}

		void OnGUI ()
		{
		}
					
}
