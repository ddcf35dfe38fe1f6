/*
 * Ends the level when zombieCollection holds no active CapsuleCollider and boxpickup8.isbox is
 * true. OnGUI then disables fps, gm and aim, sets the static islabls, and draws the level-clear
 * texture with restart, next and menu buttons. Next stores level9cleared and loads scene 11.
 * Restart reloads the current scene, and menu loads scene 0. Each button restores the disabled
 * components and static flags first. The repeated showAdLater calls show one interstitial, because
 * isadd is cleared after the first.
 */
using System.Collections;
using UnityEngine;

public class PlayerFire9 : MonoBehaviour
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
	/// SW and SH are read in Start, so they hold the screen size from
	/// then.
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
		// A collider on a deactivated child is not found, so disabling a zombie counts the same as
		// removing it.
		if (this.zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && boxpickup8.isbox)
		{
			PlayerFire9.islabls = true;
			this.fps.enabled = false;
			MonoBehaviour.print("Equal Zero");
			this.gm.enabled = false;
			this.aim.enabled = false;
			// The panel is 65% of SW by 60% of SH. At 1280x720 it covers 832x432 from (204.8,
			// 144).
			GUI.DrawTexture(new Rect(this.SW * 0.16f, this.SH * 0.2f, this.SW * 0.65f, this.SH * 0.6f), this.levelClear);
			// A new coroutine is queued on every pass. Only the first to finish sees isadd still
			// true.
			base.StartCoroutine(this.showAdLater());
			if (GUI.Button(new Rect(this.SW * 0.63f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[5]))
			{
				Application.LoadLevel(Application.loadedLevel);
				this.fps.enabled = true;
				boxpickup8.isbox = false;
				PlayerFire9.islabls = false;
				MSPFps.isfire = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
			}
			if (GUI.Button(new Rect(this.SW * 0.36f, this.SH * 0.46f, this.SH * 0.35f, this.SH * 0.15f), string.Empty, this.gameCleardSkin.customStyles[7]))
			{
				// Saves level 9 as cleared before scene 11 loads.
				PlayerPrefs.SetString("level9cleared", "true");
				PlayerPrefs.Save();
				MonoBehaviour.print("level 1 comleted");
				Application.LoadLevel(11);
				this.fps.enabled = true;
				boxpickup8.isbox = false;
				this.aim.enabled = true;
				this.gm.enabled = true;
				MSPFps.isfire = false;
			}
			if (GUI.Button(new Rect(this.SW * 0.25f, this.SH * 0.63f, this.SH * 0.16f, this.SH * 0.13f), string.Empty, this.gameCleardSkin.customStyles[6]))
			{
				Application.LoadLevel(0);
				this.fps.enabled = true;
				boxpickup8.isbox = false;
				PlayerFire9.islabls = false;
				this.gm.enabled = true;
				this.aim.enabled = true;
				MSPFps.isfire = false;
			}
			// Goes up once per GUI pass while the clear branch runs.
			this.zombieCollectionActive++;
		}
	}

	private IEnumerator showAdLater()
	{
		// Waits 0.75 seconds of scaled game time after the pass that started this coroutine.
		yield return new WaitForSeconds(0.75f);
		if (this.isadd)
		{
			AdmobMIRETRA_Interstitial._showInterstitialImmediately();
			this.isadd = false;
			this.showadd();
		}
	}
}
