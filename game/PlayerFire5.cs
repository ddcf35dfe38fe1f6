/*
 * Shows the level-clear screen once no active CapsuleCollider is left under zombieCollection and
 * boxpickup4.isbox is true. OnGUI stops play by disabling fps, gm and aim, draws the panel, and
 * offers three buttons: restart, next level and main menu. Each pass also starts showAdLater, and
 * the isadd flag they share lets only one interstitial appear. The buttons reset the static flags,
 * because statics keep their values when a new scene loads.
 */
using System.Collections;
using UnityEngine;

public class PlayerFire5 : MonoBehaviour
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
		// This is checked on every OnGUI pass. GetComponentsInChildren skips inactive objects by
		// default, so colliders on deactivated zombies count as gone.
		if (this.zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && boxpickup4.isbox)
		{
			PlayerFire5.islabls = true;
			this.fps.enabled = false;
			MonoBehaviour.print("Equal Zero");
			this.gm.enabled = false;
			this.aim.enabled = false;
			// At 1280x720 the panel sits at (204.8, 144) and is 832x432.
			GUI.DrawTexture(new Rect(this.SW * 0.16f, this.SH * 0.2f, this.SW * 0.65f, this.SH * 0.6f), this.levelClear);
			base.StartCoroutine(this.showAdLater());
			// Button width and height both come from SH, so button shape follows screen height. At
			// 720 high this button is 115.2x93.6.
			if (GUI.Button(new Rect(this.SW * 0.63f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[5]))
			{
				Application.LoadLevel(Application.loadedLevel);
				this.fps.enabled = true;
				boxpickup4.isbox = false;
				PlayerFire5.islabls = false;
				MSPFps.isfire = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
			}
			if (GUI.Button(new Rect(this.SW * 0.36f, this.SH * 0.46f, this.SH * 0.35f, this.SH * 0.15f), string.Empty, this.gameCleardSkin.customStyles[7]))
			{
				// Marks level 5 as cleared and saves it to disk before scene 7 loads.
				PlayerPrefs.SetString("level5cleared", "true");
				PlayerPrefs.Save();
				MonoBehaviour.print("level 1 comleted");
				Application.LoadLevel(7);
				this.fps.enabled = true;
				boxpickup4.isbox = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
				MSPFps.isfire = false;
			}
			if (GUI.Button(new Rect(this.SW * 0.25f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[6]))
			{
				Application.LoadLevel(0);
				this.fps.enabled = true;
				boxpickup4.isbox = false;
				PlayerFire5.islabls = false;
				this.gm.enabled = true;
				this.aim.enabled = true;
				MSPFps.isfire = false;
			}
			this.zombieCollectionActive++;
		}
	}

	private IEnumerator showAdLater()
	{
		yield return new WaitForSeconds(0.75f);
		if (this.isadd)
		{
			AdmobMIRETRA_Interstitial._showInterstitialImmediately();
			this.isadd = false;
			this.showadd();
		}
	}
}
