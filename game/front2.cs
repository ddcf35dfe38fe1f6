using UnityEngine;

public class front2 : MonoBehaviour {

	public static float dot;

	public Vector3 heading;
	public GameObject target;public GameObject npc;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		heading=target.transform.position-npc.transform.position;
		
		// Each assignment replaces the last, so only the projection on the up axis is kept and
		// logged.
		dot=Vector3.Dot(heading, npc.transform.right);
		
		dot=Vector3.Dot(heading, npc.transform.forward);
		dot=Vector3.Dot(heading, npc.transform.up);
		
		print (string.Empty+dot); 
	
	
	}
}
