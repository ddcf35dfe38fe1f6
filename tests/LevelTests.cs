/*
 * Tests the level flow: the frozen intro and Continue, the scope, the HUD and damage flash, pause,
 * game over, box pickup, level clear and the radar. Most tests enter through StartLevel, which
 * loads build index level + 1 and presses Continue. They then set game statics directly, such as
 * health, score or the held box, and run frames until the scripts react. The harness restores all
 * statics before each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    static GameObject LevelPlayer => GameObject.Find("Player");

    /// <summary>Level 1 with every soldier gone and the box held.</summary>
    static void ClearLevel1()
    {
        StartLevel(1);
        // Removes every object under Enemies that carries a CapsuleCollider and marks the box as
        // held. It then runs two frames before callers check the level.
        foreach (var soldier in GameObject.Find("Enemies").GetComponentsInChildren(typeof(CapsuleCollider)))
            Object.Destroy(soldier.gameObject);
        boxpickup.isbox = true;
        Run(2);
    }

    [Fact]
    public void A_level_opens_frozen_under_its_intro_image_until_Continue()
    {
        // Index 2 is level 1, since StartLevel maps level N to N + 1. Loading it directly leaves
        // Continue unpressed.
        Host.Load(2);
        Run();
        var parts = new Behaviour[] { LevelPlayer.GetComponent<MSPFps>(), LevelPlayer.GetComponent<GamePlay>(), LevelPlayer.GetComponent<Radar2>(), LevelPlayer.GetComponent<aims>() };
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shows("img"));
        Assert.All(parts, part => Assert.False(part.enabled));
        Scenes.start.continueBtn();
        Run();
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shows("img"));
        Assert.All(parts, part => Assert.True(part.enabled));
        Assert.False(Scenes.start.continuebtn.activeSelf);
    }

    [Fact]
    public void The_scope_zooms_in_to_11_over_the_hidden_gun_and_back_out_to_42()
    {
        StartLevel(1);
        var camera = LevelPlayer.GetComponent<Camera>();
        Tap("scope");
        // 0.4 s is 12 frames. The zoom has finished by then, but the gun stays hidden for a
        // further 0.2 s after the zoom-out tap.
        Wait(0.4f);
        Assert.Equal(11, camera.fieldOfView);
        Assert.True(Shows("aimbgs"));
        Assert.True(GameObject.Find("Gun") == null);
        Tap("scope");
        Wait(0.4f);
        Assert.Equal(42, camera.fieldOfView);
        Assert.True(GameObject.Find("Gun") == null);
        Wait(0.2f);
        Assert.True(GameObject.Find("Gun") != null);
        Assert.False(Shows("aimbgs"));
        // Zoom-in again within the zoom-out's half second: the scope stays up over the hidden gun.
        Tap("scope");
        Wait(0.4f);
        // Each Tap runs one frame, so this zoom-out and the next zoom-in land one frame apart,
        // well inside the zoom-out's half second.
        Tap("scope");
        Tap("scope");
        Wait(0.6f);
        Assert.Equal(11, camera.fieldOfView);
        Assert.True(Shows("aimbgs"));
        Assert.True(GameObject.Find("Gun") == null);
    }

    [Fact]
    public void The_HUD_counts_soldiers_shows_health_flashes_damage_and_mutes_on_start()
    {
        // Sound off is stored before the level starts, and the listener volume is already zero
        // after Continue.
        PlayerPrefs.SetString("SoundOn", "False");
        StartLevel(1);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shows("Soldiers :  0/6"));
        float full = Drawn("clockFG").rect.width;
        // The bar is compared with its starting width; at 5000 health it must be half of that, to
        // one decimal place.
        GamePlay.playerHealth = 5000;
        Run();
        Assert.Equal(full / 2, Drawn("clockFG").rect.width, 1);
        Assert.False(Shows("dmages"));
        // Setting the soldier's static attack flag is enough for the next frame to draw the damage
        // overlay.
        MarineTroopHitDownToRun.attack2 = true;
        Run();
        Assert.True(Shows("dmages"));
        StartLevel(2);
        Assert.True(Shows("Soldiers :  0/8"));
    }

    [Fact]
    public void Pause_freezes_the_level_and_resumes_restarts_or_leaves_for_the_menu()
    {
        PlayerPrefs.SetString("SoundOn", "False");
        StartLevel(1);
        Tap("pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shows("paused"));
        Tap("resume");
        Run();
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shows("paused"));
        Assert.Equal(0, AudioListener.volume);
        Press(KeyCode.Escape);
        Assert.True(Shows("paused"));
        Tap("restart");
        // The first 2 is StartLevel's own load of level 1; Restart asks for the same index again.
        Assert.Equal(new[] { 2, 2 }, loads);
        StartLevel(1);
        Tap("pause");
        Tap("menu");
        // Leaving for the menu must also undo the pause's zero time scale.
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Game_over_shows_one_ad_keeps_the_best_score_and_restarts_or_leaves()
    {
        StartLevel(1);
        GamePlay.score = 3;
        GamePlay.playerHealth = 0;
        // The game-over screen gets five frames to appear, and exactly one interstitial must be
        // shown in that time.
        Run(5);
        Assert.True(Shows("gameover"));
        Assert.False(LevelPlayer.GetComponent<MSPFps>().enabled);
        Assert.Equal(1, AdmobMIRETRA_Interstitial.shown);
        Assert.Equal(3, PlayerPrefs.GetInt("bestScore"));
        Tap("restart");
        Assert.Equal(new[] { 2, 2 }, loads);
        Run();
        Scenes.start.continueBtn();
        Run();
        GamePlay.score = 2;
        // A lower score on a second game over, here with health below zero, leaves the stored best
        // at 3.
        GamePlay.playerHealth = -10;
        Run();
        Assert.Equal(3, PlayerPrefs.GetInt("bestScore"));
        Tap("menu");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Stepping_onto_the_box_holds_it_and_shows_the_prompt_until_stepping_off()
    {
        StartLevel(1);
        // Holding S for 15 frames moves the player onto the box. Fifteen more frames carry the
        // player off it, which drops the hold and the prompt.
        Host.held.Add(KeyCode.S);
        Wait(0.5f);
        Assert.True(boxpickup.isbox);
        Assert.True(GameObject.Find("BoxPrompt") != null);
        Wait(0.5f);
        Assert.False(boxpickup.isbox);
        Assert.True(GameObject.Find("BoxPrompt") == null);
    }

    [Fact]
    public void A_cleared_level_shows_one_ad_and_replays_leaves_or_goes_on_to_the_next()
    {
        ClearLevel1();
        Assert.True(Shows("levelClear"));
        Assert.False(LevelPlayer.GetComponent<MSPFps>().enabled);
        Assert.False(LevelPlayer.GetComponent<aims>().enabled);
        // The interstitial is delayed: none by 0.6 s (18 frames), and exactly one by 2.6 s.
        Wait(0.6f);
        Assert.Equal(0, AdmobVNTIS_Interstitial.shown);
        Wait(2);
        Assert.Equal(1, AdmobVNTIS_Interstitial.shown);
        Tap("replay");
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(boxpickup.isbox);
        ClearLevel1();
        Tap("menu");
        Assert.Equal(0, Application.loadedLevel);
        ClearLevel1();
        Tap("next");
        // The cleared flag is stored as lowercase "true", the exact value that level select
        // accepts.
        Assert.Equal("true", PlayerPrefs.GetString("level1cleared"));
        Assert.Equal(3, Application.loadedLevel);
        // Both static flags must be cleared on moving on, because statics outlive the scene load.
        Assert.False(boxpickup.isbox);
        Assert.False(MSPFps.isfire);
    }

    [Fact]
    public void A_level_without_a_box_clears_once_no_enemy_is_left()
    {
        // Level 11 loads scene 12.
        StartLevel(11);
        Assert.False(Shows("levelClear"));
        foreach (var soldier in GameObject.Find("Enemies").GetComponentsInChildren(typeof(CapsuleCollider)))
            soldier.gameObject.SetActive(false);
        Run();
        Assert.True(Shows("levelClear"));
        Assert.False(boxpickup10.isbox);
        Assert.False(LevelPlayer.GetComponent<MSPFps>().enabled);
        Tap("next");
        Assert.Equal("true", PlayerPrefs.GetString("level11cleared"));
        // After the start's load of 12, Next asks for 14 and then 0.
        Assert.Equal(new[] { 12, 14, 0 }, loads);
        Assert.Equal(0, AdmobVNTIS_Interstitial.shown + AdmobMIRETRA_Interstitial.shown);
    }

    [Fact]
    public void The_radar_shows_a_blip_per_soldier_in_range_turned_with_the_player_and_hides_in_pause()
    {
        StartLevel(1);
        // Level 1 starts with 6 soldiers on the radar, all drawn in its upper half.
        Assert.Equal(6, Count("blip"));
        var radar = Drawn("radarBG").rect;
        Assert.All(Host.drawn.Where(d => d.what == "blip"), blip => Assert.True(blip.rect.y < radar.y + radar.height / 2));
        // Moving one soldier to z = 100 takes it off the radar. Turning the player 90° about y
        // must move every remaining blip more than 3 pixels left of the radar's centre.
        GameObject.Find("Soldier").transform.position = new Vector3(0, 0, 100);
        LevelPlayer.transform.rotation = Quaternion.Euler(0, 90, 0);
        Run();
        Assert.Equal(5, Count("blip"));
        Assert.All(Host.drawn.Where(d => d.what == "blip"), blip => Assert.True(blip.rect.x < radar.x + radar.width / 2 - 3));
        Press(KeyCode.Escape);
        Run();
        Assert.False(Shows("radarBG"));
    }
}
