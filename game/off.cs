/*
 * After a coroutine waits twelve seconds, the object disables the assigned moveship component and
 * loads scene build index 3.
 */
using UnityEngine;
using System.Collections;

public class off : MonoBehaviour {
	public moveship move;
	

	void Start () 
	{
		StartCoroutine(endCutScene());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	IEnumerator endCutScene()
	{
		// WaitForSeconds counts scaled time, so this stalls while Time.timeScale is 0.
		yield return new WaitForSeconds(10.0f);
		move.enabled=false;
		yield return new WaitForSeconds(2.0f);
		Application.LoadLevel(3);

	}
}
