// The example's scenes, by build index, made of the game's own scripts wired as a Unity scene
// would wire them. Textures, sounds and animation clips are blank placeholders named after the
// fields they fill; each GUISkin's styles are named after the buttons they draw ("-" where unused).
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>The level's start screen, whose Continue button is a scene UI button, not the game's GUI.</summary>
    public static startwork start;
    public static readonly Rect continueButton = new Rect(540, 600, 200, 80);
    /// <summary>Set when a scene is built, until the program has run its first frame.</summary>
    public static bool fresh;

    public static void Build(int index)
    {
        start = null;
        fresh = true;
        if (index == 0) Menu();
        else if (index == 1) LevelSelect();
        else if (index <= 11) Level(index - 1);
        else
        {
            Debug.Log($"The example holds no scene {index}; loading scene 0");
            Host.Load(0);
            return;
        }
        Debug.Log($"Scene {index} loaded");
    }

    /// <summary>Adds the script with placeholders in its texture, sound and animation clip fields.</summary>
    public static T Add<T>(GameObject owner) where T : Component, new() => (T)Add(owner, typeof(T));

    public static Component Add(GameObject owner, Type type)
    {
        var part = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(owner, null);
        foreach (var field in type.GetFields())
            if (field.FieldType == typeof(Texture)) field.SetValue(part, new Texture2D(1, 1) { name = field.Name });
            else if (field.FieldType == typeof(AudioClip)) field.SetValue(part, new AudioClip { name = field.Name });
            else if (field.FieldType == typeof(AnimationClip)) field.SetValue(part, new AnimationClip { name = field.Name });
        return part;
    }

    public static GUISkin Skin(string styles) =>
        new GUISkin { customStyles = styles.Split(' ').Select(name => new GUIStyle { name = name }).ToArray() };

    static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);

    public static void Menu()
    {
        var menu = new GameObject("Menu");
        menu.AddComponent<AudioSource>();
        var main = Add<mainmenui>(menu);
        main.skins = Skin("close promo - video play store more-games");
        main.unityvideo = new GameObject("Video");
        var quit = Add<gg>(menu);
        quit.skins = Skin("corner - - - - - - yes no");
        quit.mn = main;
    }

    public static void LevelSelect()
    {
        var screen = new GameObject("LevelSelect");
        screen.AddComponent<AudioSource>();
        Add<SelectLevel>(screen).gamelevelsSkins =
            Skin("- " + string.Join(" ", Enumerable.Range(1, 15).Select(n => "level" + n)) + " back");
    }

    /// <summary>Level 1 to 10: the player facing the soldiers down the z axis, a box behind him.</summary>
    public static void Level(int level)
    {
        new GameObject("Terrain").AddComponent<Terrain>();
        var player = new GameObject("Player");
        player.AddComponent<CapsuleCollider>();
        player.AddComponent<AudioSource>();
        player.AddComponent<Camera>().fieldOfView = 42;
        var fps = Add<MSPFps>(player);
        var aim = Add<aims>(player);
        aim.skins = Skin("scope");
        aim.playercam = player.transform;
        aim.gun = new GameObject("Gun");
        aim.gun.transform.parent = player.transform;
        var enemies = new GameObject("Enemies");
        var game = Add<GamePlay>(player);
        game.guiSkin = Skin("- zoom - - resume restart menu - corner pause");
        game.aim = aim;
        game.fpsController = fps;
        game.unityAd = new GameObject("UnityAd");
        var box = Add(player, typeof(GamePlay).Assembly.GetType(level == 1 ? "boxpickup" : "boxpickup" + (level - 1)));
        Set(box, "txts", new GameObject("BoxPrompt"));
        var radar = Add<Radar2>(player);
        radar.player = player.transform;
        radar.enemies = enemies;

        var screen = new GameObject("StartScreen");
        screen.AddComponent<myy>();
        Add<mainimg>(screen);
        start = Add<startwork>(screen);
        start.img = new GameObject("IntroImage");
        start.txts = new GameObject("IntroText");
        start.continuebtn = new GameObject("Continue");
        start.fpsController = fps;
        start.gmplay = game;
        start.radar = radar;
        start.aim = aim;

        var cleared = Add(new GameObject("LevelClear"), typeof(GamePlay).Assembly.GetType("PlayerFire" + level));
        Set(cleared, "zombieCollection", enemies);
        Set(cleared, "fps", fps);
        Set(cleared, "gm", game);
        Set(cleared, "aim", aim);
        Set(cleared, "gameCleardSkin", Skin("- - - - - replay menu next"));

        var crate = new GameObject("Box") { tag = "box" };
        crate.transform.position = new Vector3(0, 0, -3);
        crate.AddComponent<BoxCollider>().isTrigger = true;
        for (int i = 0; i < (level == 1 ? 6 : 8); i++)
            Soldier(enemies.transform, new Vector3(0, 0, 20 + 4 * i), player.transform);
    }

    /// <summary>A soldier standing guard: patrolling a short route until ActivationCodeHitDown
    /// wakes its attack AI, and dying through status8.</summary>
    public static GameObject Soldier(Transform enemies, Vector3 at, Transform player)
    {
        var soldier = new GameObject("Soldier");
        soldier.transform.parent = enemies;
        soldier.transform.position = at;
        soldier.transform.rotation = Quaternion.Euler(0, 180, 0);
        soldier.AddComponent<CapsuleCollider>();
        soldier.AddComponent<Rigidbody>();
        soldier.AddComponent<AudioSource>();
        var animation = soldier.AddComponent<Animation>();
        foreach (var clip in "moveAnim attackAnim reloads idleAnim Fire_standing IDLE Daying_on_back".Split(' '))
            animation.AddClip(new AnimationClip { name = clip }, clip);
        var marine = Add<MarineTroopHitDownToRun>(soldier);
        marine.enabled = false;
        marine.model = marine.zombieForDist = soldier.transform;
        marine.playerForDist = player;
        var patrol = Add<PatrolBehavior>(soldier);
        patrol.patrolPoints = new[] { at + new Vector3(0, 0, 3), at }.Select(point => new GameObject("Route") { transform = { position = point } }.transform).ToArray();
        var wake = Add<ActivationCodeHitDown>(soldier);
        wake.PatrolBehaviorVar = patrol;
        wake.TestingAI_stand_var = marine;
        wake.enemy = soldier.transform;
        wake.Player = player;
        var status = Add<status8>(soldier);
        status.patrolBehaviour = patrol;
        status.marine = marine;
        status.activHit = wake;
        status.model = soldier;
        return soldier;
    }
}
