/*
 * Logs each frame whether target lies ahead of or behind npc, from the sign of the dot product of
 * the direction to target with npc's forward axis.
 */
using System;
using UnityEngine;

[Serializable]
public class front : MonoBehaviour
{
    public GameObject npc;
    public GameObject target;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Vector3 heading = target.transform.position - npc.transform.position;
        float dot = Vector3.Dot(heading, npc.transform.forward);
        if (dot >= 0)
        {
            MonoBehaviour.print("target is front");
        }
        // A dot of exactly zero, target directly beside npc, passes both tests.
        if (dot <= 0)
        {
            MonoBehaviour.print("target is back");
        }
    }
}
