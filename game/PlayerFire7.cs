/*
 * Checks each OnGUI pass whether every active CapsuleCollider under zombieCollection is gone while
 * boxpickup6.isbox holds. If so, it disables fps, gm and aim, sets islabls, and draws the
 * level-clear texture with three buttons. The restart button reloads the scene, the next button
 * saves level7cleared and loads scene 9, and the menu button loads scene 0. A delayed coroutine
 * shows one interstitial, and isadd is cleared after the first one.
 */
using System.Collections;
using UnityEngine;

public class PlayerFire7 : MonoBehaviour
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
		// GetComponentsInChildren also searches zombieCollection itself. It returns only
		// components on active objects, so an empty result means no live collider remains.
		if (this.zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && boxpickup6.isbox)
		{
			PlayerFire7.islabls = true;
			this.fps.enabled = false;
			MonoBehaviour.print("Equal Zero");
			this.gm.enabled = false;
			this.aim.enabled = false;
			// The panel's width and height follow the screen size, 65% and 60%. At 1920x1080 that
			// is 1248x648.
			GUI.DrawTexture(new Rect(this.SW * 0.16f, this.SH * 0.2f, this.SW * 0.65f, this.SH * 0.6f), this.levelClear);
			base.StartCoroutine(this.showAdLater());
			// Restart clears MSPFps.isfire first, then the static box flag and islabls, so the
			// reloaded level does not start already cleared.
			if (GUI.Button(new Rect(this.SW * 0.63f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[5]))
			{
				MSPFps.isfire = false;
				Application.LoadLevel(Application.loadedLevel);
				this.fps.enabled = true;
				boxpickup6.isbox = false;
				PlayerFire7.islabls = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
			}
			if (GUI.Button(new Rect(this.SW * 0.36f, this.SH * 0.46f, this.SH * 0.35f, this.SH * 0.15f), string.Empty, this.gameCleardSkin.customStyles[7]))
			{
				PlayerPrefs.SetString("level7cleared", "true");
				PlayerPrefs.Save();
				MonoBehaviour.print("level 1 comleted");
				Application.LoadLevel(9);
				this.fps.enabled = true;
				boxpickup6.isbox = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
				MSPFps.isfire = false;
			}
			if (GUI.Button(new Rect(this.SW * 0.25f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[6]))
			{
				Application.LoadLevel(0);
				this.fps.enabled = true;
				boxpickup6.isbox = false;
				PlayerFire7.islabls = false;
				this.gm.enabled = true;
				this.aim.enabled = true;
				MSPFps.isfire = false;
			}
			// Grows by one on each GUI pass while the panel is shown.
			this.zombieCollectionActive++;
		}
	}

	private IEnumerator showAdLater()
	{
		// Any coroutine that finishes after isadd is cleared does nothing.
		yield return new WaitForSeconds(0.75f);
		if (this.isadd)
		{
			AdmobMIRETRA_Interstitial._showInterstitialImmediately();
			this.isadd = false;
			this.showadd();
		}
	}
}
