/*
 * Draws a Skip button near the top-right corner that loads scene build index 3 when clicked.
 */
using UnityEngine;

public class skipbtn : MonoBehaviour {
	

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		if (GUI.Button (new Rect ((Screen.width * 0.87f), (Screen.height * 0.06f), (Screen.width * 0.1f), (Screen.height * 0.1f)), "Skip")) {
			Application.LoadLevel(3);
				}
	}
}
