/*
 * Moves one enemy soldier toward the player and attacks once it is close enough. Each Update first
 * picks the run or attack animation by distance to the player. Then, only while playerForDist and
 * zombieForDist are within zombieActivationDistance, a second pass either freezes the body for a
 * two-second hit-down, chases, or deals damage. Damage and feedback pass through statics shared
 * with GamePlay: playerHealth drops by 6 for each attacking frame, and attack2 switches on the red
 * overlay. Invoke and coroutines later reset flags such as soldierattack, isEnemyHitDown and
 * isZombieHit.
 */
using UnityEngine;
using System.Collections;

public class MarineTroopHitDownToRun : MonoBehaviour {
	
	public bool isenter;
	
	public static bool isAttacked;
	
	public bool sound = true;
	public Transform player;			// Reference to the player's position 
	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip reloads;
	public AnimationClip idleAnim;

	/// <summary>
	/// Compared with the distance from this object to player in both passes of Update.
	/// </summary>
	public float attackDist = 5;				// Distance from player to auto trigger the effect
	
	private BoxCollider box;
	
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public AudioClip playerHit1;
	public AudioClip playerHit2;
	
	
	
	
	public Transform model;				// Drag the model here
	/// <summary>
	/// Measured between playerForDist and zombieForDist, not this object and player; beyond it the
	/// rigidbody is frozen.
	/// </summary>
	public int zombieActivationDistance = 60;
	Transform _me;						// Prevents using transform component (optimization purpose)

	public Transform zombieForDist;
	public Transform playerForDist;
	
	public float localSpeed = 5;
	
	public static bool attack2;
	public static bool attackDamge;
	
	float damage = 0.5f;
	
	/// <summary>
	/// Captured in Start so localSpeed can be restored after the damage branch sets it to 0.
	/// </summary>
	private float normalSpeed;
	
	private bool isZombieHit;
	private bool isZombieRun;
	
	public static bool isZombieHitPlayer;
	public bool isDrawBloodTexture;
	
	/// <summary>
	/// Static, so every instance of this script shares it: while one enemy is hit down, the others
	/// skip the hit-down and chase branches.
	/// </summary>
	public static bool isEnemyHitDown;
	public bool attack;
	
	private bool checkAudio = true;
	
	/// <summary>
	/// Set once and not cleared in this class, so each instance freezes for a hit-down at most
	/// once.
	/// </summary>
	private bool isEnemyReloadComplete;
	
	
	public static bool isAttck ;
	public static bool isEnemyAttack;
	
	public static bool ismuzzle = false;
	
	private float time;
	private float alpha;
	
	RaycastHit hit ;
	
	/// <summary>
	/// Cleared 0.03 s after the attack sound by delaySound and set again by Delay two seconds
	/// later. While in range the clip therefore restarts about every two seconds, though frames
	/// within the 0.03 s window can also play it.
	/// </summary>
	public bool soldierattack = true;
	
	IEnumerator audioplay()
	{
		
		
		yield return new WaitForSeconds(0.7f);
		checkAudio = false;
		
	}
	
	void Delay()
	{
		soldierattack = true;
	}
	
	// Use this for initialization
	void Start () {

		// If no object is named "Player", reading .transform throws a NullReferenceException.
		player = GameObject.Find("Player").transform;	// Grab the player's position
		normalSpeed = localSpeed;
		
		if (!_me)
			_me = transform;
		
		// Assumes model has an Animation component holding these clips.
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		model.animation[idleAnim.name].wrapMode = WrapMode.Once;
	}
	
	// Update is called once per frame
	void Update () {
			
		
		// First pass, run every frame: outside attackDist the enemy turns toward the player and
		// moves forward; inside it the attack animation plays and the shared attack flags go up.
		if (Vector3.Distance(_me.position,player.position) >= attackDist)	// if the player isn't close... 
		{
			
			
			
			model.animation.Play(moveAnim.name);
			
			attack = false;
			isAttck = false;
			_me.rotation = Quaternion.Slerp(_me.rotation,Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
			// Keeping only yaw holds the soldier upright when the player is above or below.
			_me.eulerAngles = new Vector3(0,_me.eulerAngles.y,0);
 			Vector3 forward = _me.TransformDirection(0,0,localSpeed);
			
		
			// Requires an active terrain. With localSpeed 5 and a 0.02 s frame, the enemy advances
			// 0.1 units.
			rigidbody.MovePosition(new Vector3(rigidbody.position.x,
				                                   Terrain.activeTerrain.SampleHeight(rigidbody.position),
				                                   rigidbody.position.z)+forward*Time.deltaTime);
			
			model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		
		}
		else		// if we are within the attack zone...
		{
			model.animation.Play(attackAnim.name);	// play attack animation
			
			model.animation.Stop(moveAnim.name);
			
			model.animation.Stop(reloads.name);
			
			
			attack = true;
			// GamePlay draws the damage overlay while this is set and clears it after 0.7 s.
			attack2 = true;
			ismuzzle = true;
			
			isAttck = true;
			
			
		}
		
		
		if(Vector3.Distance(playerForDist.position,zombieForDist.position)<=zombieActivationDistance){
			
			// First time in range with no enemy hit down: stop attacking and freeze in place;
			// ReloadAnimStop clears the shared flag after 2 s.
			if (Vector3.Distance(_me.position,player.position) <= attackDist&&!isEnemyHitDown&&!isEnemyReloadComplete)	
			{
				isEnemyHitDown = true;
				
				model.animation.Stop(attackAnim.name);	
				Invoke("ReloadAnimStop",2);
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
				rigidbody.useGravity = false;
				isEnemyReloadComplete = true;
				
			}
			else if(Vector3.Distance(_me.position,player.position) > attackDist && !isEnemyHitDown){
			
				rigidbody.useGravity = false;
				
				// Chasing waits until none of the named hit or fall animations is playing on
				// model.
				if(!model.transform.animation.IsPlaying("hit1")&&!model.transform.animation.IsPlaying("fallBack")&&!model.transform.animation.IsPlaying("fallToFace")){
					
					
					model.animation.Stop(attackAnim.name);
					
					
					localSpeed = normalSpeed;
				rigidbody.constraints = RigidbodyConstraints.None;
				
				
				isZombieHitPlayer = false;
				
		  		_me.rotation = Quaternion.Slerp(_me.rotation,Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
				_me.eulerAngles = new Vector3(0,_me.eulerAngles.y,0);
				Vector3 forward = _me.TransformDirection(0,0,localSpeed);
			
				rigidbody.MovePosition(new Vector3(rigidbody.position.x,
			                                   rigidbody.position.y,
			                                   rigidbody.position.z)+forward*Time.deltaTime);
			
			
				{
					model.animation.Play(moveAnim.name);
					
				}
				
				// Schedules one footstep sound 2 s later; Attack resets isZombieRun, so it can
				// play again after the next attack.
				if( !isZombieRun)
				{	
					isZombieRun = true;
					Invoke("ZombieRun",2f);
				}
				
			}
				
			}
			else if (Vector3.Distance(_me.position,player.position) <= attackDist && !GamePlay.isPause && !GamePlay.isgameovers){
			
				// Reached in range only when another hit-down is active or this one has already
				// happened, and the game is neither paused nor over.
				attack2 = true;
				attackDamge = true;
				localSpeed = 0;
				
				isAttck = true;
				
				StartCoroutine(AttackAnimation());
				isAttacked = true;
				isEnemyAttack = true;
				
				// At 60 frames per second one enemy removes 360 health a second, so 10000 lasts
				// about 28 seconds.
				GamePlay.playerHealth -= 6;
				if(soldierattack)
				{
				PlayAudioClip(zombieAttack1,transform.position,1);
				StartCoroutine(delaySound());
				Invoke("Delay",2f);
				}
				
				Attack();
			
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
			
			
				
			}else{
				// Out of range with a hit-down active: restore the normal speed.
				model.animation[attackAnim.name].layer = -1;
				localSpeed = normalSpeed;
				
			}
				
			
		
		}else{
			
			
			// Outside activation distance the body holds still.
			rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
			
		}
		
	}
	
	
	/// <summary>
	/// Called only after localSpeed is set to 0, so the move adds nothing. Random.Range(0,5)
	/// returns 0 to 4, making the hit a one-in-five roll, and isZombieHit keeps only one hit sound
	/// pending at a time.
	/// </summary>
	void Attack(){
		
		_me.rotation = Quaternion.Slerp(_me.rotation,Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
		_me.eulerAngles = new Vector3(0,_me.eulerAngles.y,0);
 		Vector3 forward = _me.TransformDirection(0,0,localSpeed);
		
		
		rigidbody.MovePosition(new Vector3(rigidbody.position.x,
			                                   rigidbody.position.y,
			                                   rigidbody.position.z)+forward*Time.deltaTime);
		isZombieRun = false;
	
		if(model.animation.IsPlaying(attackAnim.name)){
			
			Vector3 direction = player.transform.position - transform.position;
			RaycastHit hit;
			
			int randomNumber = Random.Range(0,5);
			
			if(Physics.Raycast(transform.position,direction,out hit)){

				if(randomNumber==0){
				
				isZombieHitPlayer = true;
			
				Vector3 incomeVector = hit.point - transform.position;
				
				Vector3 reflectVector = Vector3.Reflect(incomeVector,hit.normal);
				
				// incomeVector and its reflection feed only these debug lines, which appear in the
				// editor's Scene view.
				Debug.DrawLine(transform.position,hit.point,Color.red);
				Debug.DrawRay(hit.point,reflectVector,Color.green);
				
				if(!isZombieHit)
				{	
					isZombieHit = true;
			
					
					Invoke("ZombieHitPlayer",1.3f);
					
				}
			
				}
			
				
						
			}
			
			}
			
	}		

	IEnumerator AttackAnimation(){
		
		// Uses the Animation component on this GameObject rather than model.
		animation.CrossFade(attackAnim.name);
			yield return new WaitForSeconds(animation[attackAnim.name].length);
		
	}
	
	IEnumerator delaySound()
	{
		yield return new WaitForSeconds(0.03f);
		
		soldierattack = false;
		
	}
	
	void SoliderHitPlayer()
	{
		checkAudio = true;
		print("invoke called");
	}
	
	void ReloadAnimStop()
	{
		isEnemyHitDown = false;
	}
	
	void ZombieHitPlayer()
	{
		PlayAudioClip(playerHit1,transform.position,1);
	}
	
	void ZombieRun()
	{
		PlayAudioClip(zombieFootStep,transform.position,1);
	}
	
	/// <summary>
	/// Plays the clip twice: once from a temporary object at position, destroyed after clip.length,
	/// and once through this object's AudioSource at volume scale 2. Clearing isZombieHit lets
	/// Attack schedule the next hit sound.
	/// </summary>
	void PlayAudioClip(AudioClip clip,  Vector3 position,float volume){
		
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		
		 source.minDistance = 20;
		 
		 source.Play();
		 Destroy(go, clip.length);
		
		audio.PlayOneShot(clip,2);
		isZombieHit = false;
		
	}
}
