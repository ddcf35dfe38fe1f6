/*
 * Shows a level-clear panel when zombieCollection has no active CapsuleCollider and
 * boxpickup5.isbox is set. While the panel is up, OnGUI keeps fps, gm and aim disabled and raises
 * the static islabls. Its buttons reload this scene, record the clear and load scene 8, or return
 * to scene 0. Every pass also queues showAdLater, and isadd makes sure the interstitial shows only
 * once.
 */
using System.Collections;
using UnityEngine;

public class PlayerFire6 : MonoBehaviour
{
	public GameObject zombieCollection;

	public Texture levelClear;

	public MSPFps fps;

	public GamePlay gm;

	public aims aim;

	public int zombieCollectionActive;

	public GUISkin gameCleardSkin;

	public static bool islabls = false;

	/// <summary>
	/// These are read in Start, not every frame, so the layout keeps the
	/// screen size from that moment.
	/// </summary>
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

	private void Update()
	{
	}

	private void showadd()
	{
		this.isadd = false;
	}

	private void OnGUI()
	{
		// Both conditions must hold. Killing all zombies without the box pickup, or the reverse,
		// shows nothing.
		if (this.zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && boxpickup5.isbox)
		{
			PlayerFire6.islabls = true;
			this.fps.enabled = false;
			MonoBehaviour.print("Equal Zero");
			this.gm.enabled = false;
			this.aim.enabled = false;
			GUI.DrawTexture(new Rect(this.SW * 0.16f, this.SH * 0.2f, this.SW * 0.65f, this.SH * 0.6f), this.levelClear);
			// This runs every OnGUI pass, which can be several times per frame, so many delayed
			// coroutines pile up. Only the first one to finish finds isadd true.
			base.StartCoroutine(this.showAdLater());
			if (GUI.Button(new Rect(this.SW * 0.63f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[5]))
			{
				Application.LoadLevel(Application.loadedLevel);
				this.fps.enabled = true;
				boxpickup5.isbox = false;
				PlayerFire6.islabls = false;
				MSPFps.isfire = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
			}
			if (GUI.Button(new Rect(this.SW * 0.36f, this.SH * 0.46f, this.SH * 0.35f, this.SH * 0.15f), string.Empty, this.gameCleardSkin.customStyles[7]))
			{
				// The string "true" is stored under level6cleared, and PlayerPrefs.Save writes it
				// out before the scene changes.
				PlayerPrefs.SetString("level6cleared", "true");
				PlayerPrefs.Save();
				MonoBehaviour.print("level 1 comleted");
				Application.LoadLevel(8);
				this.fps.enabled = true;
				boxpickup5.isbox = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
				MSPFps.isfire = false;
			}
			if (GUI.Button(new Rect(this.SW * 0.25f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[6]))
			{
				Application.LoadLevel(0);
				this.fps.enabled = true;
				boxpickup5.isbox = false;
				PlayerFire6.islabls = false;
				this.gm.enabled = true;
				this.aim.enabled = true;
				MSPFps.isfire = false;
			}
			// This counts the OnGUI passes made while the panel is shown, not the zombies.
			this.zombieCollectionActive++;
		}
	}

	private IEnumerator showAdLater()
	{
		// WaitForSeconds uses scaled time, so the ad waits 0.75 seconds of game time after the
		// panel first appears.
		yield return new WaitForSeconds(0.75f);
		if (this.isadd)
		{
			AdmobMIRETRA_Interstitial._showInterstitialImmediately();
			this.isadd = false;
			this.showadd();
		}
	}
}
