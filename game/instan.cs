using UnityEngine;

/// <summary>
/// Holds two inspector references and has no behaviour of its own.
/// </summary>
public class instan : MonoBehaviour {

	public GameObject particles;
	public GameObject cube;

	// Use this for initialization
	void Start () {
	
	}
		

	// Update is called once per frame
	void Update () {
	
	}
}
