// The example's scenes, by build index, made of the game's own scripts wired as a Unity scene
// would wire them. Textures, sounds and animation clips are blank placeholders named after the
// fields they fill; each GUISkin's styles are named after the buttons they draw ("-" where unused).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>The level's start screen, whose Continue button is a scene UI button, not the game's GUI.</summary>
    public static startwork start;
    public static readonly Rect continueButton = new Rect(540, 600, 200, 80);
    /// <summary>Set when a scene is built, until the program has run its first frame.</summary>
    public static bool fresh;
    /// <summary>The open scene: its build index, or its name where the build does not list it.</summary>
    public static string current;
    /// <summary>The last build index held: level 11.</summary>
    public const int last = 12;
    /// <summary>The scenes that the build does not list, opened by name.</summary>
    public static readonly Dictionary<string, Action> named = new Dictionary<string, Action>
    {
        ["menu2"] = Menu2, ["levels2"] = NumberedLevelSelect, ["cutscene"] = CutScene, ["yard"] = Yard,
    };

    public static void Build(int index)
    {
        Begin(index.ToString());
        if (index == 0) Menu();
        else if (index == 1) LevelSelect();
        else if (index <= last) Level(index - 1);
        else
        {
            Debug.Log($"The example holds no scene {index}; loading scene 0");
            Host.Load(0);
            return;
        }
        Debug.Log($"Scene {index} loaded");
    }

    public static void Open(string name) => Host.Open(() =>
    {
        Begin(name);
        named[name]();
        Debug.Log($"Scene {name} opened");
    });

    static void Begin(string scene)
    {
        start = null;
        fresh = true;
        current = scene;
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

    /// <summary>Sets the field where the script has it (PlayerFire11 has no gm or aim).</summary>
    static void Set(object target, string field, object value) => target.GetType().GetField(field)?.SetValue(target, value);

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

    /// <summary>The other main menu: Menu4, the music and sound toggles of Menus, and the quit
    /// dialog of quits over Menu4.</summary>
    public static void Menu2()
    {
        var owner = new GameObject("Menu");
        owner.AddComponent<AudioSource>();
        var menu = Add<Menu4>(owner);
        menu.skins = Skin("close promo - video play store more-games");
        menu.mySkin = Skin("- sound-on sound-off music-on music-off");
        menu.unityvideo = new GameObject("Video");
        menu.unityvideo.SetActive(false);
        var toggles = Add<Menus>(owner);
        toggles.musicOnText = new GUIStyle { name = "music-on-toggle" };
        toggles.musicOffText = new GUIStyle { name = "music-off-toggle" };
        toggles.texSoundOn = new GUIStyle { name = "sound-on-toggle" };
        toggles.texSoundOff = new GUIStyle { name = "sound-off-toggle" };
        toggles.MenuAudio = new GameObject("MenuAudio");
        toggles.MenuAudio.AddComponent<AudioSource>();
        var quit = Add<quits>(owner);
        quit.skins = Skin("corner - - - - - - yes no");
        quit.menu = menu;
    }

    public static void NumberedLevelSelect() => Add<selectlevell>(new GameObject("LevelSelect"));

    /// <summary>The cut-scene: the ship flies off past a spinning prop while the effects come on one
    /// by one and the intro shot plays; scene 3 follows.</summary>
    public static void CutScene()
    {
        var ship = new GameObject("Ship");
        var flight = Add<moveship>(ship);
        var prop = new GameObject("Prop") { transform = { position = new Vector3(0, 2, 10) } };
        Add<move>(prop);
        var director = new GameObject("CutScene");
        Add<off>(director).move = flight;
        Add<skipbtn>(director);
        var effects = new MonoBehaviour[] { Add<instantiaaa>(director), Add<instantiabb>(director) };
        for (int n = 1; n <= 39; n++)
        {
            var effect = new GameObject("particles" + n);
            effect.SetActive(false);
            Set(effects[n <= 17 ? 0 : 1], "particles" + n, effect);
        }
        var intro = new GameObject("Intro");
        intro.AddComponent<AudioSource>();
        intro.AddComponent<Animation>().AddClip(new AnimationClip(), "Ready");
        Add<starts>(intro);
        var facing = Add<front>(director);
        var heading = Add<front2>(director);
        facing.npc = heading.npc = ship;
        facing.target = heading.target = prop;
    }

    /// <summary>The yard: the player facing a post a few steps ahead, whose trigger sets a standing
    /// guard walking its route and, left, hands the guard back to its attack AI; and a spawner
    /// keeping eight soldiers (status9) in a row beyond the soldiers' activation distance, where
    /// even woken they stand.</summary>
    public static void Yard()
    {
        new GameObject("Terrain").AddComponent<Terrain>();
        var player = new GameObject("Player") { tag = "bil" };
        player.AddComponent<CapsuleCollider>();
        Add<MSPFps>(player);
        var guard = Soldier(null, new Vector3(-10, 0, 12), player.transform);
        guard.name = "Guard";
        // Beside the line of fire, so that a shot passes the post's trigger, yet in the player's way.
        var post = new GameObject("Post") { transform = { position = new Vector3(0.9f, 0, 3) } };
        post.AddComponent<BoxCollider>().isTrigger = true;
        var stop = Add<playerstop>(post);
        stop.PatrolBehaviorVar = guard.GetComponent<PatrolBehavior>();
        stop.PatrolBehaviorVar.enabled = false;
        stop.TestingAI_stand_var = guard.GetComponent<MarineTroopHitDownToRun>();
        var soldier = Host.Prefab(Soldier(null, Vector3.zero, player.transform, typeof(status9)));
        soldier.GetComponent<PatrolBehavior>().enabled = false;
        var spawner = Add<EnemySpawner>(new GameObject("Spawner"));
        for (int n = 1; n <= 8; n++)
        {
            new GameObject("Enemy_Origin_pt" + n) { transform = { position = new Vector3(0, 0, 66 + 4 * n) } };
            Set(spawner, "enemy" + n, soldier);
        }
    }

    public static void LevelSelect()
    {
        var screen = new GameObject("LevelSelect");
        screen.AddComponent<AudioSource>();
        Add<SelectLevel>(screen).gamelevelsSkins =
            Skin("- " + string.Join(" ", Enumerable.Range(1, 15).Select(n => "level" + n)) + " back");
    }

    /// <summary>Level 1 to 11: the player facing the soldiers down the z axis, a box behind him.</summary>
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
        Add<newadd>(game.unityAd).zoneId = "rewardedVideo";
        game.unityAd.SetActive(false);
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
    /// wakes its attack AI, and dying through status8 (or the death script given).</summary>
    public static GameObject Soldier(Transform enemies, Vector3 at, Transform player, Type death = null)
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
        var status = Add(soldier, death ?? typeof(status8));
        Set(status, "patrolBehaviour", patrol);
        Set(status, "marine", marine);
        Set(status, "activHit", wake);
        Set(status, "model", soldier);
        return soldier;
    }
}
