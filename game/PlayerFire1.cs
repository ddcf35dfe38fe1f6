/*
 * Shows the level-clear overlay once no active capsule collider is left under zombieCollection and
 * boxpickup.isbox is set. While that holds, OnGUI disables fps, gm and aim, draws levelClear,
 * starts the delayed interstitial ad, and offers replay, next-level and menu buttons. Each button
 * loads a scene, then re-enables the components and clears static flags that would otherwise carry
 * over into the loaded scene.
 */
using UnityEngine;
using System.Collections;

public class PlayerFire1 : MonoBehaviour {
	
	public static bool islabls=false;
	public GameObject zombieCollection;
	public Texture levelClear; 
	public MSPFps fps;
	public GamePlay gm;
	public aims aim;
	public int zombieCollectionActive;
	/// <summary>
	/// Read once in Start, so a later resolution or orientation change leaves
	/// the layout sized for the old screen.
	/// </summary>
	float SW;
	float SH;
	public GUISkin gameCleardSkin;
	public bool isadd=true;
	void onModuleFailedEvent(){

		
		loadDisplayAd();
	}
	
	void loadDisplayAd(){

		
	}
	void Start () {
		SW=Screen.width;
		SH=Screen.height;
	
	}
	void Update () {


	}
	void showadd(){
		isadd=false;
	}

	void OnGUI(){
	// The non-generic GetComponentsInChildren skips inactive objects and includes zombieCollection
	// itself, so the count reaches zero only when no active object in that hierarchy carries a
	// CapsuleCollider.
	if(zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length ==0 && boxpickup.isbox){
			islabls=true;
			fps.enabled=false;
			print("Equal Zero");
						gm.enabled=false;
						aim.enabled=false;
			GUI.DrawTexture(new Rect(SW*0.16f,SH*0.2f,SW*0.65f,SH*0.6f),levelClear);
			// A new coroutine starts on every OnGUI call; the isadd flag inside showAdLater() is what
			// keeps the ad to a single showing.
			StartCoroutine(showAdLater());

			// Rects are fractions of the screen size read in Start. On 1280x720 this button sits
			// at (806.4, 453.6) and is 115.2 by 93.6, with both sides taken from SH.
			if(GUI.Button(new Rect(SW*0.63f,SH*0.63f,SH*0.16f,SH*0.13f),"",gameCleardSkin.customStyles[5])){
								MSPFps.isfire=false;
				Application.LoadLevel(Application.loadedLevel);
				fps.enabled=true;
				boxpickup.isbox=false;
				islabls=false;
						aim.enabled=true;
						gm.enabled=true;

					
			}

						if(GUI.Button(new Rect(SW*0.36f,SH*0.46f,SH*0.35f,SH*0.15f),"",gameCleardSkin.customStyles[7])){
							PlayerPrefs.SetString("level1cleared","true");
							PlayerPrefs.Save();
							print("level 1 comleted");
								Application.LoadLevel(3);
					fps.enabled=true;
					boxpickup.isbox=false;
							aim.enabled=true;
							gm.enabled=true;
					MSPFps.isfire=false;

							}

			if(GUI.Button(new Rect(SW*0.25f,SH*0.63f,SH*0.16f,SH*0.13f),"",gameCleardSkin.customStyles[6])){
				Application.LoadLevel(0);
				fps.enabled=true;
				boxpickup.isbox=false;
				islabls=false;
						gm.enabled=true;
						aim.enabled=true;
						MSPFps.isfire=false;

			}
			
			zombieCollectionActive++;
		}
	}


	/// <summary>
	/// Every pending copy waits 0.75 s. The first to finish shows the ad and clears isadd, so the
	/// rest find it false and return.
	/// </summary>
	IEnumerator  showAdLater(){
		yield return new WaitForSeconds(0.75f);
		if(isadd){
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
		isadd=false;
		showadd();
		}
	}
	}
