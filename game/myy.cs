/*
 * Freezes scaled game time on start by setting Time.timeScale to 0.
 */
using UnityEngine;

public class myy : MonoBehaviour
{

		void Start ()
		{
				Time.timeScale = 0;
		}



		void Update ()
		{
			
		}
}
