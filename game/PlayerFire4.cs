/*
 * Shows the level-four clear overlay once no active capsule collider is left under
 * zombieCollection and boxpickup3.isbox is set. While it holds, fps, gm and aim are disabled,
 * levelClear is drawn and a delayed interstitial ad is queued. The replay, next-level and menu
 * buttons load a scene, then restore the components and reset the static boxpickup3.isbox and
 * MSPFps.isfire, which would otherwise keep their values in the new scene.
 */
using UnityEngine;
using System.Collections;

public class PlayerFire4 : MonoBehaviour {
	
	public static bool islabls=false;
	public GameObject zombieCollection;
	public Texture levelClear; 
	public MSPFps fps;
	public GamePlay gm;
	public aims aim;
	public int zombieCollectionActive;
	float SW;
	float SH;
	public GUISkin gameCleardSkin;
	public bool isadd=true;
	void onModuleFailedEvent(){
		
		
		loadDisplayAd();
	}
	void showadd(){
		isadd=false;
	}
	void loadDisplayAd(){
		
	}
	void Start () {
		SW=Screen.width;
		SH=Screen.height;
		
	}
	void Update () {
		
		
	}
	
	void OnGUI(){
		if(zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length ==0  && boxpickup3.isbox){
			islabls=true;
			fps.enabled=false;
			print("Equal Zero");
			
			gm.enabled=false;
			aim.enabled=false;
			
			// On 1280x720 the texture covers x 204.8 to 1036.8 and y 144 to 576; both width
			// fractions use SW here, unlike the buttons.
			GUI.DrawTexture(new Rect(SW*0.16f,SH*0.2f,SW*0.65f,SH*0.6f),levelClear);
			// A new coroutine starts on every OnGUI call; the isadd check inside showAdLater() stops the
			// ad from showing twice.
			StartCoroutine(showAdLater());

			if(GUI.Button(new Rect(SW*0.63f,SH*0.63f,SH*0.16f,SH*0.13f),"",gameCleardSkin.customStyles[5])){
				Application.LoadLevel(Application.loadedLevel);
				fps.enabled=true;
				boxpickup3.isbox=false;
				islabls=false;
						MSPFps.isfire=false;
				aim.enabled=true;
				gm.enabled=true;
				
				
			}
			
			if(GUI.Button(new Rect(SW*0.36f,SH*0.46f,SH*0.35f,SH*0.15f),"",gameCleardSkin.customStyles[7])){

				// Save flushes the key to disk before build index 6 is loaded.
				PlayerPrefs.SetString("level4cleared","true");
				PlayerPrefs.Save();
				print("level 1 comleted");
				Application.LoadLevel(6);
								fps.enabled=true;
								boxpickup3.isbox=false;
								aim.enabled=true;
								gm.enabled=true;
				MSPFps.isfire=false;
							}
			
			if(GUI.Button(new Rect(SW*0.25f,SH*0.63f,SH*0.16f,SH*0.13f),"",gameCleardSkin.customStyles[6])){
				Application.LoadLevel(0);
				fps.enabled=true;
				boxpickup3.isbox=false;
				islabls=false;
				gm.enabled=true;
				aim.enabled=true;
				MSPFps.isfire=false;
			}
			
			zombieCollectionActive++;
		}
	}

	/// <summary>
	/// Pending copies pile up while the overlay shows. After 0.75 s the first one shows the ad and
	/// sets isadd to false, which stops the others.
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
