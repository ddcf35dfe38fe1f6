using UnityEngine;

public class starts : MonoBehaviour {
	public AudioClip shot;

	// Use this for initialization
	void Start () {
		// Plays the shot at one tenth volume when the object starts.
		audio.PlayOneShot (shot, 0.1F);
		animation.Play ("Ready");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
