/*
 * Shows the prompt object txts only while this object is inside a trigger tagged "box" and
 * PlayerFire4.islabls is false. The trigger callbacks set the flags, and Update turns them into
 * its active state each frame.
 */
using UnityEngine;

public class boxpickup8 : MonoBehaviour {
	public GUISkin txt;
	public bool islabl;
	public GameObject txts;
	/// <summary>
	/// This is static, so any boxpickup8 leaving a box hides the prompt of every instance.
	/// </summary>
	public static bool isbox=false;
	
	// Use this for initialization
	void Start () {
		txts.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (islabl) {
			if(!PlayerFire4.islabls)
				txts.SetActive (true);
		}
		if (!islabl) {
			if(PlayerFire4.islabls)
				txts.SetActive (false);
		}
		if (!islabl) {
			txts.SetActive (false);
		}
		if (islabl) {
			if(PlayerFire4.islabls)
				txts.SetActive (false);
		}
		
		if (!isbox) {
			txts.SetActive (false);		
		}
		
	}
	
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "box") {
			print("box pick up");
			isbox=true;
			islabl=true;
		}		
	}
	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "box") {
			print("box pick up");
			isbox=false;
			islabl=false;
		}		
	}
	void OnGUI () {
		
		
		
	}
}
