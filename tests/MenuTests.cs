/*
 * Tests the menus: the main menu's promo, video, store and play buttons; the music and sound
 * preferences; quit dialogs; and the two level selects. Opened counts the URL opens the scripts
 * logged. Each test opens a scene, runs a frame so the menu is drawn, then taps by drawn name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    static int Opened() => Host.log.Count(line => line.StartsWith("Application.OpenURL"));

    [Fact]
    public void The_main_menu_opens_the_promo_video_store_pages_and_level_select()
    {
        Host.Load(0);
        Run();
        // Closing the promo opens no page, while tapping its image opens one and closes it.
        Tap("promo");
        Run();
        Assert.True(Shows("bgs"));
        Tap("close");
        Run();
        Assert.False(Shows("bgs"));
        Assert.Equal(0, Opened());
        Tap("promo");
        Run();
        Tap("bgs");
        Run();
        Assert.False(Shows("bgs"));
        Assert.Equal(1, Opened());
        Tap("video");
        Assert.True(GameObject.Find("Video") != null);
        Tap("store");
        // The store and more-games buttons add one URL each, for 3 in all.
        Tap("more-games");
        Assert.Equal(3, Opened());
        // Four of the taps so far play the "clik" sound on the menu's audio source.
        Assert.Equal(4, GameObject.Find("Menu").GetComponent<AudioSource>().played.Count(p => p.clip.name == "clik"));
        Tap("play");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Menu4_keeps_music_and_sound_as_True_or_False_and_sets_the_volume_from_music()
    {
        // "maybe" is no valid state, so Menu4 rewrites MusicOn as "True", while a valid "False" is
        // kept.
        PlayerPrefs.SetString("MusicOn", "maybe");
        PlayerPrefs.SetString("SoundOn", "False");
        Scenes.Open("menu2");
        Run();
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        // Buttons are named after the current state, so tapping "music-on" switches music off and
        // mutes the listener.
        Tap("music-on");
        Run();
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal(0, AudioListener.volume);
        Tap("music-off");
        Tap("sound-off");
        Run();
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.True(Shows("sound-on"));
        Assert.True(GameObject.Find("Video") == null);
        Tap("video");
        Assert.True(GameObject.Find("Video") != null);
        Tap("play");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Menus_turns_the_menu_music_off_and_hides_its_toggles_while_quitting()
    {
        Scenes.Open("menu2");
        Run();
        var menus = GameObject.Find("Menu").GetComponent<Menus>();
        Assert.Equal("Music_On_Btn", menus.musicOnText.normal.background.name);
        Tap("music-on-toggle");
        Run();
        Assert.False(menus.MenuAudio.activeSelf);
        Tap("sound-on-toggle");
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        // The first Escape hides every toggle while quitting, and the second brings them back,
        // with music still off.
        Press(KeyCode.Escape);
        Assert.DoesNotContain(Host.drawn, drawn => drawn.what.EndsWith("-toggle"));
        Press(KeyCode.Escape);
        Assert.True(Shows("music-off-toggle"));
    }

    [Fact]
    public void The_quit_dialog_opens_on_Escape_and_quits_on_Yes_or_closes_on_No()
    {
        Scenes.Open("menu2");
        var menu = GameObject.Find("Menu").GetComponent<Menu4>();
        // In menu2, Escape disables Menu4 and stops the play button from drawing until No is
        // tapped.
        Press(KeyCode.Escape);
        Run();
        Assert.False(menu.enabled);
        Assert.DoesNotContain(Host.drawn, drawn => drawn.what == "play");
        Tap("no");
        Assert.True(menu.enabled);
        // Scene 0 handles Escape with its own quit window, which Yes ends through Host.quit.
        Host.Load(0);
        Press(KeyCode.Escape);
        Assert.True(Shows("quit"));
        Tap("no");
        Run();
        Assert.False(Shows("quit"));
        Press(KeyCode.Escape);
        Tap("yes");
        Assert.True(Host.quit);
    }

    [Fact]
    public void Level_select_opens_a_level_only_once_the_one_before_is_cleared_as_exactly_true()
    {
        Host.Load(1);
        Run();
        Assert.True(Shows("level2Locked"));
        // "True" with a capital letter leaves level 2 locked; only the exact string "true" opens
        // it.
        PlayerPrefs.SetString("level1cleared", "True");
        Run();
        Assert.True(Shows("level2Locked"));
        PlayerPrefs.SetString("level1cleared", "true");
        Run();
        Assert.False(Shows("level2Locked"));
        Assert.True(Shows("level3Locked"));
        Tap("level2");
        Assert.Equal(3, Application.loadedLevel);
        Host.Load(1);
        Run();
        Tap("level1");
        Assert.Equal(2, Application.loadedLevel);
        Host.Load(1);
        Run();
        Tap("back");
        Assert.Equal(0, Application.loadedLevel);
        Host.Load(1);
        Press(KeyCode.Escape);
        Assert.Equal(0, Application.loadedLevel);
        // The third row: level N opens scene N+1 too (each load builds the level select again).
        Host.build = index => Scenes.LevelSelect();
        for (int level = 11; level <= 15; level++)
        {
            PlayerPrefs.SetString($"level{level - 1}cleared", "true");
            Host.Load(1);
            Run();
            Tap("level" + level);
            Assert.Equal(level + 1, Application.loadedLevel);
        }
    }

    [Fact]
    public void The_numbered_level_select_opens_scene_N_plus_1_and_Back_opens_scene_2()
    {
        // Loads are recorded without building, so each check needs the scene opened again.
        Host.build = loads.Add;
        Scenes.Open("levels2");
        Run();
        Tap("5");
        Assert.Equal(new[] { 6 }, loads);
        Scenes.Open("levels2");
        Run();
        Tap("Back");
        Assert.Equal(new[] { 6, 2 }, loads);
    }
}
