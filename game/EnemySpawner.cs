/*
 * Keeps eight enemy slots filled. Start clones each slot's template at a named scene point. Once a
 * clone is destroyed, Update schedules a fresh clone at that point four seconds later. Slot N
 * links enemyN, enemyInsN, startInsEnemyN, the object Enemy_Origin_ptN and the method
 * TopEnemyInvokeN. Update clears a slot's flag when it schedules a respawn and TopEnemyInvokeN
 * sets it again, so through this class each slot has at most one respawn pending.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemySpawner : MonoBehaviour
{
    /// <summary>
    /// Templates passed to Instantiate; slot N is always cloned from enemyN, and a null template
    /// makes Instantiate throw for that slot.
    /// </summary>
    public GameObject enemy1;
    public GameObject enemy2;
    public GameObject enemy3;
    public GameObject enemy4;
    public GameObject enemy5;
    public GameObject enemy6;
    public GameObject enemy7;
    public GameObject enemy8;
    /// <summary>
    /// Live clone per slot. Unity's overloaded == reports a destroyed object as null, which is how
    /// Update notices a clone is gone while the field still holds a reference.
    /// </summary>
    private GameObject enemyIns1;
    private GameObject enemyIns2;
    private GameObject enemyIns3;
    private GameObject enemyIns4;
    private GameObject enemyIns5;
    private GameObject enemyIns6;
    private GameObject enemyIns7;
    private GameObject enemyIns8;
    /// <summary>
    /// True while a slot has no respawn pending. These are serialized, so saved Inspector values
    /// replace the constructor defaults, and a flag saved as false keeps Update from ever
    /// scheduling that slot.
    /// </summary>
    public bool startInsEnemy1;
    public bool startInsEnemy2;
    public bool startInsEnemy3;
    public bool startInsEnemy4;
    public bool startInsEnemy5;
    public bool startInsEnemy6;
    public bool startInsEnemy7;
    public bool startInsEnemy8;

    // Constructor
    public EnemySpawner()
    {
        this.startInsEnemy1 = true;
        this.startInsEnemy2 = true;
        this.startInsEnemy3 = true;
        this.startInsEnemy4 = true;
        this.startInsEnemy5 = true;
        this.startInsEnemy6 = true;
        this.startInsEnemy7 = true;
        this.startInsEnemy8 = true;
    }

    // Start is called before the first frame update
    public virtual void Start()
    {
        // Each first clone appears, unrotated, at the current position of its spawn point.
        // GameObject.Find returns null when no active object has that name, and reading .transform
        // then throws, skipping the remaining spawns.
        this.enemyIns1 = (GameObject)UnityEngine.Object.Instantiate(this.enemy1, GameObject.Find("Enemy_Origin_pt1").transform.position, Quaternion.identity);
        this.enemyIns2 = (GameObject)UnityEngine.Object.Instantiate(this.enemy2, GameObject.Find("Enemy_Origin_pt2").transform.position, Quaternion.identity);
        this.enemyIns3 = (GameObject)UnityEngine.Object.Instantiate(this.enemy3, GameObject.Find("Enemy_Origin_pt3").transform.position, Quaternion.identity);
        this.enemyIns4 = (GameObject)UnityEngine.Object.Instantiate(this.enemy4, GameObject.Find("Enemy_Origin_pt4").transform.position, Quaternion.identity);
        this.enemyIns5 = (GameObject)UnityEngine.Object.Instantiate(this.enemy5, GameObject.Find("Enemy_Origin_pt5").transform.position, Quaternion.identity);
        this.enemyIns6 = (GameObject)UnityEngine.Object.Instantiate(this.enemy6, GameObject.Find("Enemy_Origin_pt6").transform.position, Quaternion.identity);
        this.enemyIns7 = (GameObject)UnityEngine.Object.Instantiate(this.enemy7, GameObject.Find("Enemy_Origin_pt7").transform.position, Quaternion.identity);
        this.enemyIns8 = (GameObject)UnityEngine.Object.Instantiate(this.enemy8, GameObject.Find("Enemy_Origin_pt8").transform.position, Quaternion.identity);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // For slot 1, a destroyed clone with no respawn pending schedules TopEnemyInvoke1. E.g.
        // destroyed at t=10 s, the next frame queues it and the new clone appears at about t=14 s;
        // the other seven blocks repeat this per slot.
        if (this.enemyIns1 == null)
        {
            if (this.startInsEnemy1)
            {
                // Invoke finds the method by this string, so renaming a TopEnemyInvoke method
                // means changing the string too.
                this.Invoke("TopEnemyInvoke1", 4f);
                // During the four-second wait the clone still reads as null; clearing the flag
                // stops each later frame from queuing another respawn.
                this.startInsEnemy1 = false;
            }
        }

        if (this.enemyIns2 == null)
        {
            if (this.startInsEnemy2)
            {
                this.Invoke("TopEnemyInvoke2", 4f);
                this.startInsEnemy2 = false;
            }
        }

        if (this.enemyIns3 == null)
        {
            if (this.startInsEnemy3)
            {
                this.Invoke("TopEnemyInvoke3", 4f);
                this.startInsEnemy3 = false;
            }
        }

        if (this.enemyIns4 == null)
        {
            if (this.startInsEnemy4)
            {
                this.Invoke("TopEnemyInvoke4", 4f);
                this.startInsEnemy4 = false;
            }
        }

        if (this.enemyIns5 == null)
        {
            if (this.startInsEnemy5)
            {
                this.Invoke("TopEnemyInvoke5", 4f);
                this.startInsEnemy5 = false;
            }
        }

        if (this.enemyIns6 == null)
        {
            if (this.startInsEnemy6)
            {
                this.Invoke("TopEnemyInvoke6", 4f);
                this.startInsEnemy6 = false;
            }
        }

        if (this.enemyIns7 == null)
        {
            if (this.startInsEnemy7)
            {
                this.Invoke("TopEnemyInvoke7", 4f);
                this.startInsEnemy7 = false;
            }
        }

        if (this.enemyIns8 == null)
        {
            if (this.startInsEnemy8)
            {
                this.Invoke("TopEnemyInvoke8", 4f);
                this.startInsEnemy8 = false;
            }
        }
    }

    /// <summary>
    /// Reads the spawn point's position at respawn time, so a moved point spawns at its new place,
    /// then re-arms the flag so the next destruction is noticed.
    /// </summary>
    public virtual void TopEnemyInvoke1()
    {
        this.enemyIns1 = (GameObject)UnityEngine.Object.Instantiate(this.enemy1, GameObject.Find("Enemy_Origin_pt1").transform.position, Quaternion.identity);
        this.startInsEnemy1 = true;
    }

    public virtual void TopEnemyInvoke2()
    {
        this.enemyIns2 = (GameObject)UnityEngine.Object.Instantiate(this.enemy2, GameObject.Find("Enemy_Origin_pt2").transform.position, Quaternion.identity);
        this.startInsEnemy2 = true;
    }

    public virtual void TopEnemyInvoke3()
    {
        this.enemyIns3 = (GameObject)UnityEngine.Object.Instantiate(this.enemy3, GameObject.Find("Enemy_Origin_pt3").transform.position, Quaternion.identity);
        this.startInsEnemy3 = true;
    }

    public virtual void TopEnemyInvoke4()
    {
        this.enemyIns4 = (GameObject)UnityEngine.Object.Instantiate(this.enemy4, GameObject.Find("Enemy_Origin_pt4").transform.position, Quaternion.identity);
        this.startInsEnemy4 = true;
    }

    public virtual void TopEnemyInvoke5()
    {
        this.enemyIns5 = (GameObject)UnityEngine.Object.Instantiate(this.enemy5, GameObject.Find("Enemy_Origin_pt5").transform.position, Quaternion.identity);
        this.startInsEnemy5 = true;
    }

    public virtual void TopEnemyInvoke6()
    {
        this.enemyIns6 = (GameObject)UnityEngine.Object.Instantiate(this.enemy6, GameObject.Find("Enemy_Origin_pt6").transform.position, Quaternion.identity);
        this.startInsEnemy6 = true;
    }

    public virtual void TopEnemyInvoke7()
    {
        this.enemyIns7 = (GameObject)UnityEngine.Object.Instantiate(this.enemy7, GameObject.Find("Enemy_Origin_pt7").transform.position, Quaternion.identity);
        this.startInsEnemy7 = true;
    }

    public virtual void TopEnemyInvoke8()
    {
        this.enemyIns8 = (GameObject)UnityEngine.Object.Instantiate(this.enemy8, GameObject.Find("Enemy_Origin_pt8").transform.position, Quaternion.identity);
        this.startInsEnemy8 = true;
    }
}
