/*
 * Turns the end of a level into a menu: when no active CapsuleCollider remains under
 * zombieCollection and boxpickup7.isbox is true, OnGUI disables fps, gm and aim, sets islabls, and
 * draws the clear panel. Its three buttons reload the scene, save level8cleared and load scene 10,
 * or go to scene 0. Each of them re-enables the components and clears the static flags they reset.
 * showAdLater and isadd together limit the interstitial to one.
 */
using System.Collections;
using UnityEngine;

public class PlayerFire8 : MonoBehaviour
{
	public GameObject zombieCollection;

	public Texture levelClear;

	public MSPFps fps;

	public GamePlay gm;

	public aims aim;

	public int zombieCollectionActive;

	public GUISkin gameCleardSkin;

	public static bool islabls = false;

	private float SW;

	private float SH;

	public bool isadd = true;
	

	private void onModuleFailedEvent()
	{
		this.loadDisplayAd();
	}

	private void loadDisplayAd()
	{
	}

	private void Start()
	{
		this.SW = Screen.width;
		this.SH = Screen.height;
	}

	private void showadd()
	{
		this.isadd = false;
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
		// The check runs on every GUI event. The panel stays up for as long as both conditions
		// hold, so the buttons can be pressed on any later pass.
		if (this.zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && boxpickup7.isbox)
		{
			PlayerFire8.islabls = true;
			this.fps.enabled = false;
			MonoBehaviour.print("Equal Zero");
			this.gm.enabled = false;
			this.aim.enabled = false;
			// At 800x600 the panel is drawn at (128, 120), 520 wide and 360 high.
			GUI.DrawTexture(new Rect(this.SW * 0.16f, this.SH * 0.2f, this.SW * 0.65f, this.SH * 0.6f), this.levelClear);
			// Each pass queues another showAdLater(); the ad shows once because the first one to finish
			// clears isadd.
			base.StartCoroutine(this.showAdLater());
			// This button is SH*0.16 wide and SH*0.13 high. At 600 high it is 96x78, placed at
			// (504, 378).
			if (GUI.Button(new Rect(this.SW * 0.63f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[5]))
			{
				Application.LoadLevel(Application.loadedLevel);
				this.fps.enabled = true;
				boxpickup7.isbox = false;
				PlayerFire8.islabls = false;
				MSPFps.isfire = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
			}
			if (GUI.Button(new Rect(this.SW * 0.36f, this.SH * 0.46f, this.SH * 0.35f, this.SH * 0.15f), string.Empty, this.gameCleardSkin.customStyles[7]))
			{
				// The flag is saved to disk before LoadLevel(10) switches scenes.
				PlayerPrefs.SetString("level8cleared", "true");
				PlayerPrefs.Save();
				MonoBehaviour.print("level 1 comleted");
				Application.LoadLevel(10);
				this.fps.enabled = true;
				boxpickup7.isbox = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
				MSPFps.isfire = false;
			}
			if (GUI.Button(new Rect(this.SW * 0.25f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[6]))
			{
				Application.LoadLevel(0);
				this.fps.enabled = true;
				boxpickup7.isbox = false;
				PlayerFire8.islabls = false;
				this.gm.enabled = true;
				this.aim.enabled = true;
				MSPFps.isfire = false;
			}
			// Counts passes through this branch, not remaining zombies.
			this.zombieCollectionActive++;
		}
	}

	private IEnumerator showAdLater()
	{
		// Waits 0.75 seconds of scaled game time before it checks isadd.
		yield return new WaitForSeconds(0.75f);
		if (this.isadd)
		{
			AdmobMIRETRA_Interstitial._showInterstitialImmediately();
			this.isadd = false;
			this.showadd();
		}
	}
}
