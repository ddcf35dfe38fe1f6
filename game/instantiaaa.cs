/*
 * Start runs as a coroutine that switches on the assigned particles objects one after another,
 * half a second apart, so they appear as a timed sequence rather than all at once. Update does
 * nothing.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class instantiaaa : MonoBehaviour
{
    /// <summary>
    /// Inspector references; each must be assigned, since SetActive on an unassigned one throws and
    /// ends the coroutine there, leaving every later object off.
    /// </summary>
    public GameObject particles1;
    public GameObject particles2;
    public GameObject particles3;
    public GameObject particles4;
    public GameObject particles5;
    public GameObject particles6;
    public GameObject particles7;
    public GameObject particles8;
    public GameObject particles9;
    public GameObject particles10;
    public GameObject particles11;
    public GameObject particles12;
    public GameObject particles13;
    public GameObject particles14;
    public GameObject particles15;
    public GameObject particles16;
    public GameObject particles17;
    public GameObject cube;
    public GameObject frontcube;

    // Start is called before the first frame update
    public virtual IEnumerator Start()
    {
        // With each wait at 0.5 seconds, particles2 comes on one second after Start begins and
        // particles17 at 8.5 seconds; changing any wait shifts every later activation.
        this.particles1.SetActive(true);
        // WaitForSeconds follows Time.timeScale, so a timeScale of 0 pauses the sequence until
        // time resumes.
        yield return new WaitForSeconds(0.5f);
        this.particles1.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles2.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles3.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles4.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles5.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles6.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles7.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles8.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles9.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles10.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles11.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles12.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles13.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles14.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles15.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles16.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles17.SetActive(true);
        yield return new WaitForSeconds(0.5f);
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
