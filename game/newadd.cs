/*
 * Draws a button covering the area from 20% to 40% of screen width and height; clicking it passes
 * zoneId to UnityAdsHelper.ShowAd.
 */
using UnityEngine;

public class newadd : MonoBehaviour
{
		public string zoneId;

		void Start ()
		{
			
		}
		
		
		
		void Update ()
		{
			
		}
		
		void OnGUI ()
		{
				if (GUI.Button (new Rect ((Screen.width * 0.2f), (Screen.height * 0.2f), (Screen.width * 0.2f), (Screen.height * 0.2f)), "Show ad")) {
						UnityAdsHelper.ShowAd (zoneId);
				}
		}
}
