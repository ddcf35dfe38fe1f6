/*
 * Shows the level-ten clear overlay once no active capsule collider remains under zombieCollection
 * and boxpickup9.isbox is set, disabling fps, gm and aim while it is up. The replay, next-level
 * and menu buttons each load a scene, then restore those components and clear the static
 * boxpickup9.isbox so the loaded scene starts without the overlay. No ad is shown here.
 */
using UnityEngine;

public class PlayerFire10 : MonoBehaviour {
	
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
		if(zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length ==0 && boxpickup9.isbox){
			islabls=true;
			fps.enabled=false;
			print("Equal Zero");
			
			gm.enabled=false;
			aim.enabled=false;
			
			GUI.DrawTexture(new Rect(SW*0.16f,SH*0.2f,SW*0.65f,SH*0.6f),levelClear);


			if(GUI.Button(new Rect(SW*0.63f,SH*0.63f,SH*0.16f,SH*0.13f),"",gameCleardSkin.customStyles[5])){
				
				Application.LoadLevel(Application.loadedLevel);
				fps.enabled=true;
				boxpickup9.isbox=false;
				islabls=false;
				aim.enabled=true;
				gm.enabled=true;

				
			}

			if(GUI.Button(new Rect(SW*0.36f,SH*0.46f,SH*0.35f,SH*0.15f),"",gameCleardSkin.customStyles[7])){
				
				PlayerPrefs.SetString("level10cleared","true");
				// PlayerPrefs.Save writes the key to disk at once, so the cleared flag is kept
				// even if the app stops before prefs are saved on quit.
				PlayerPrefs.Save();
				print("level 1 comleted");
				Application.LoadLevel(12);
								fps.enabled=true;
								boxpickup9.isbox=false;
								aim.enabled=true;
								gm.enabled=true;

							}

			if(GUI.Button(new Rect(SW*0.25f,SH*0.63f,SH*0.16f,SH*0.13f),"",gameCleardSkin.customStyles[6])){
				Application.LoadLevel(0);
				fps.enabled=true;
				boxpickup9.isbox=false;
				islabls=false;
				gm.enabled=true;
				aim.enabled=true;

			}
			
			// This grows by one per OnGUI event while the overlay shows, and Unity raises several
			// such events a frame.
			zombieCollectionActive++;
		}
	}
}
