/*
 * Swaps two AI components while an object tagged "bil" is inside this trigger. On entry
 * PatrolBehaviorVar is enabled and TestingAI_stand_var is disabled, and exit reverses both;
 * isenter mirrors whether the object is inside.
 */
using UnityEngine;

public class playerstop : MonoBehaviour
{
		public PatrolBehavior PatrolBehaviorVar;
		public MarineTroopHitDownToRun TestingAI_stand_var;
		public bool isenter = false;

		void Start ()
		{
		
		}

		void Update ()
		{
		
		}

		void OnTriggerEnter (Collider col)
		{
				if (col.gameObject.tag == ("bil")) {
						print ("player entered");
						
						isenter = true;
						PatrolBehaviorVar.enabled = true;
						TestingAI_stand_var.enabled = false;
				}
		}
	
		void OnTriggerExit (Collider col)
		{
				if (col.gameObject.tag == ("bil")) {
						print ("player exit");
						isenter = false;
						PatrolBehaviorVar.enabled = false;
						TestingAI_stand_var.enabled = true;
				}
		}


}
