using UnityEngine;

public class moveship : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// 150 units per second to the left in the object's local space, independent of frame rate.
		transform.Translate(Vector3.left * Time.deltaTime *150 );
	}
}
