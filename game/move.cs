using UnityEngine;

public class move : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by timeScale, not deltaTime: the spin stops when the game is paused, but its
		// speed depends on frame rate.
		transform.Rotate(Vector3.up * Time.timeScale * 0.1f);
	
	}
}
