/*
 * Tests the cut scene, its particle effects, the intro audio, the facing log and the ad button
 * shown in pause. Each test drives frames through the shared harness, then checks what the scripts
 * drew, logged, played or asked to load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ExtraTests : Play
{
    [Fact]
    public void The_cut_scene_flies_the_ship_10_s_and_loads_scene_3_after_12_s_of_scaled_time_or_on_Skip()
    {
        // Replacing the harness's build hook records each requested index without building a
        // scene, so only the timing of loads is checked.
        Host.build = loads.Add;
        Scenes.Open("cutscene");
        var ship = GameObject.Find("Ship").GetComponent<moveship>();
        var prop = GameObject.Find("Prop");
        // This is 330 frames, long enough for the ship to stop before its position and the prop's
        // yaw are read.
        Wait(11);
        Assert.False(ship.enabled);
        Assert.InRange(ship.transform.position.x, -1510, -1495);
        Assert.Equal(33, prop.transform.eulerAngles.y, 0);
        // With time scale zero, the 150 frames of Wait(5) add no scaled time, so the prop keeps
        // its angle and the scene-3 countdown still stands at 11 s.
        Time.timeScale = 0;
        Wait(5);
        Assert.Equal(33, prop.transform.eulerAngles.y, 0);
        Time.timeScale = 1;
        // These 27 frames bring scaled time to 11.9 s with no load yet; the next 6 frames reach
        // 12.1 s, and scene 3 is requested.
        Wait(0.9f);
        Assert.Empty(loads);
        Wait(0.2f);
        Assert.Equal(new[] { 3 }, loads);
        Scenes.Open("cutscene");
        Run();
        Tap("Skip");
        Assert.Equal(new[] { 3, 3 }, loads);
    }

    [Fact]
    public void The_effect_sequences_switch_one_effect_on_every_half_second()
    {
        Scenes.Open("cutscene");
        // Counts how many of the objects particles1 to particles39 exist.
        int On() => Enumerable.Range(1, 39).Count(n => GameObject.Find("particles" + n) != null);
        Run();
        // After Run's one frame, 0.25 s rounds to 8 frames, so about 0.3 s has passed.
        Wait(0.25f);
        Assert.Equal(2, On());
        Wait(0.5f);
        Assert.Equal(3, On());
        Wait(0.5f);
        Assert.Equal(5, On());
        Wait(10);
        Assert.Equal(39, On());
    }

    [Fact]
    public void The_intro_shot_plays_at_a_tenth_of_the_volume_with_the_Ready_animation()
    {
        Scenes.Open("cutscene");
        var intro = GameObject.Find("Intro");
        var shot = intro.GetComponent<starts>().shot;
        Run();
        Assert.Equal((shot, 0.1f), intro.GetComponent<AudioSource>().played.Single());
        Assert.True(intro.animation.IsPlaying("Ready"));
    }

    [Fact]
    public void The_facing_checks_print_front_or_back_and_the_dot_with_the_npc_up_axis()
    {
        Scenes.Open("cutscene");
        var target = GameObject.Find("Prop");
        Host.log.Clear();
        Run();
        Assert.Equal(new[] { "target is front", "2" }, Host.log);
        Host.log.Clear();
        target.transform.position = new Vector3(0, 3, -5);
        Run();
        Assert.Equal(new[] { "target is back", "3" }, Host.log);
    }

    [Fact]
    public void The_ad_button_asks_the_ad_service_for_its_zone()
    {
        StartLevel(1);
        Assert.False(Shows("Show ad"));
        Tap("pause");
        Run();
        Tap("Show ad");
        Assert.Equal(1, UnityAdsHelper.shown);
        Assert.Contains("Unity ad shown for zone rewardedVideo", Host.log);
    }
}
