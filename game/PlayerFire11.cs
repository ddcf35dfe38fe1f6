/*
 * Shows the level-eleven clear overlay as soon as no active capsule collider remains under
 * zombieCollection; no pickup flag is required. Only fps is disabled while it is up. The replay,
 * next-level (build index 14) and menu buttons each re-enable fps and load a scene, and next-level
 * also saves level11cleared.
 */
using UnityEngine;

public class PlayerFire11 : MonoBehaviour {
	

	public GameObject zombieCollection;
	public Texture levelClear; 
	public MSPFps fps;
	public int zombieCollectionActive;
	float SW;
	float SH;
	public GUISkin gameCleardSkin;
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

	void OnGUI(){
		if(zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length ==0){
			fps.enabled=false;
			print("Equal Zero");
			
			GUI.DrawTexture(new Rect(SW*0.16f,SH*0.2f,SW*0.65f,SH*0.6f),levelClear);

			
			if(GUI.Button(new Rect(SW*0.63f,SH*0.63f,SH*0.16f,SH*0.13f),"",gameCleardSkin.customStyles[5])){
				fps.enabled=true;
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			if(GUI.Button(new Rect(SW*0.36f,SH*0.46f,SH*0.35f,SH*0.15f),"",gameCleardSkin.customStyles[7])){
				PlayerPrefs.SetString("level11cleared","true");
				PlayerPrefs.Save();
				print("level 1 comleted");
				Application.LoadLevel(14);
				fps.enabled=true;

							}
			
			if(GUI.Button(new Rect(SW*0.25f,SH*0.63f,SH*0.16f,SH*0.13f),"",gameCleardSkin.customStyles[6])){
				Application.LoadLevel(0);
				fps.enabled=true;

			}
			
			
			// This counts OnGUI events while the overlay shows, not frames, since OnGUI runs
			// several times per frame.
			zombieCollectionActive++;
		}
	
	}
}
