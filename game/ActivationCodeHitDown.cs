/*
 * Each frame measures how far the player is from the enemy and, within 8 units or while the shared
 * fire flag is set, disables the enemy's patrol component and enables its hit-down component.
 */
using UnityEngine;

public class ActivationCodeHitDown : MonoBehaviour
{


    public PatrolBehavior PatrolBehaviorVar;

    public MarineTroopHitDownToRun TestingAI_stand_var;

    public Transform enemy;

    public Transform Player;

    public float dis;       

    private float ZombieActivation = 8f;

    public static bool isenter = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


        dis = Vector3.Distance(Player.position, enemy.position);

        if (dis<=ZombieActivation || MSPFps.isfire)
        {
            PatrolBehaviorVar.enabled = false;

            TestingAI_stand_var.enabled = true;
        }

       
    }

    void showme()
    {
        MSPFps.isfire = false;
    }
}
