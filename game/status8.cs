/*
 * Each frame, Update polls the static MSPFps.isdie8 flag, which is set elsewhere, and runs a death
 * sequence for this character when it is true. The sequence stops the standing animations, plays
 * the fall, disables the PatrolBehavior, MarineTroopHitDownToRun and ActivationCodeHitDown
 * components, and starts a coroutine that destroys the object about 1.2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class status8 : MonoBehaviour {
	public PatrolBehavior patrolBehaviour;   
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown  activHit;
	public GameObject model;
	public AudioClip zombieAttack1;
	public bool checkaudio = true;



	void Start () 
	{
		
	}
	

	
	// Update is called once per frame
	void Update () 
	{
		if(MSPFps.isdie8)
		{
			gameObject.animation.Stop("Fire_standing");
			gameObject.animation.Stop("IDLE");
			animation.Play("Daying_on_back", PlayMode.StopAll);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;
			StartCoroutine(destroyAfterDeath());
			// The flag is cleared at once so that the sequence runs once per raise; if the flag is
			// raised again before destruction, the steps repeat, but checkaudio blocks the sound
			// and the extra score for two seconds.
			MSPFps.isdie8=false;
			if(checkaudio)
			{
				PlayAudioClip (zombieAttack1,transform.position, 1.0f);
				GamePlay.score++;
				checkaudio = false;
				Invoke("SoliderHitPlayer",2f);
				
			}
			
		}
	}
	IEnumerator destroyAfterDeath()
	{
			yield return new WaitForSeconds(1.2f);
			gameObject.animation.Stop("Daying_on_back");
			yield return new WaitForSeconds(0.009f);
			Destroy(gameObject);
	}

	void SoliderHitPlayer()
	{
		checkaudio = true;
		print ("invoke called");
	}


	/// <summary>
	/// The clip plays twice: once from a temporary object at position that is destroyed after
	/// clip.length, and once through this object's own AudioSource at volume scale 2.
	/// </summary>
	void PlayAudioClip(AudioClip clip , Vector3 position , float volume)
	{
		GameObject soundCube = new GameObject("One shot audio");
		soundCube.transform.position = position;
		AudioSource source = soundCube.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.minDistance = 20;
		source.Play();
		Destroy(soundCube, clip.length);

		audio.PlayOneShot (clip,2f);
	}
}
