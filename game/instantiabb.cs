/*
 * Reveals a further twenty-two particles objects, numbered 18 to 39, in the same way as
 * instantiaaa: a coroutine Start turns each on half a second after the previous one. Nothing here
 * waits for instantiaaa. If both components start in the same frame their sequences overlap, and
 * particles18 appears together with particles1. Update does nothing.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class instantiabb : MonoBehaviour
{
    /// <summary>
    /// Inspector references; an unassigned one makes SetActive throw, which ends the coroutine at
    /// that step and leaves all later objects inactive.
    /// </summary>
    public GameObject particles18;
    public GameObject particles19;
    public GameObject particles20;
    public GameObject particles21;
    public GameObject particles22;
    public GameObject particles23;
    public GameObject particles24;
    public GameObject particles25;
    public GameObject particles26;
    public GameObject particles27;
    public GameObject particles28;
    public GameObject particles29;
    public GameObject particles30;
    public GameObject particles31;
    public GameObject particles32;
    public GameObject particles33;
    public GameObject particles34;
    public GameObject particles35;
    public GameObject particles36;
    public GameObject particles37;
    public GameObject particles38;
    public GameObject particles39;

    // Start is called before the first frame update
    public virtual IEnumerator Start()
    {
        // particlesK comes on (K−18)×0.5 seconds of scaled time after Start begins: particles18 at
        // once, particles19 at 0.5 s and particles39 at 10.5 s.
        this.particles18.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles19.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles20.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles21.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles22.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles23.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles24.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles25.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles26.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles27.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles28.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles29.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles30.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles31.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles32.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles33.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles34.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles35.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles36.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles37.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.particles38.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // No wait follows the last activation, so the coroutine ends as soon as particles39 is on.
        this.particles39.SetActive(true);
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
