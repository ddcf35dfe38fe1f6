/*
 * Has no behaviour: both Start and Update are empty.
 */
using UnityEngine;

public class startts : MonoBehaviour
{
		void Start ()
		{
		
		}

		void Update ()
		{
		
		}
}
