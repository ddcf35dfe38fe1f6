// The example: it does the engine's part for the game. It builds the scenes (Scenes.cs), opens the
// one its argument names (a build index, 0 when left out, or a name), turns the commands read from
// standard input into taps, keys and frames of 1/30 s for the game's scripts, and after each
// command prints what was logged and what the screen shows; `look` shows objects as Unity's
// inspector would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

Screen.width = 1280;
Screen.height = 720;
Host.build = Scenes.Build;
var scene = args.FirstOrDefault() ?? "0";
if (int.TryParse(scene, out var index) && index >= 0 && index <= Scenes.last) Host.Load(index);
else if (Scenes.named.ContainsKey(scene)) Scenes.Open(scene);
else
{
    Console.WriteLine($"The example holds scenes 0 to {Scenes.last} and {string.Join(", ", Scenes.named.Keys)}");
    return;
}
Frames(0);
Show();
for (string line; !Host.quit && (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
    if (words.Length == 3 && words[0] == "click" && !numbers.Any(float.IsNaN))
    {
        if (Scenes.start != null && Scenes.start.continuebtn.activeSelf && Scenes.continueButton.Contains(numbers[0], numbers[1]))
            Scenes.start.continueBtn();
        else
            Host.tap = new Vector3(numbers[0], numbers[1], 0);
        // The tap's frame, then the one that shows what it changed.
        Frames(2);
    }
    else if (words.Length >= 2 && words.Length <= 3 && words[0] == "key" && Enum.TryParse<KeyCode>(words[1], out var key) && !numbers.Skip(1).Any(float.IsNaN))
    {
        Host.pressed.Add(key);
        Host.held.Add(key);
        Frames(words.Length == 3 ? Math.Max(1, numbers[1] * 30) : 1);
        Host.held.Remove(key);
    }
    else if (words.Length == 2 && words[0] == "wait" && !float.IsNaN(numbers[0]))
        Frames(numbers[0] * 30);
    else if (words.Length >= 2 && words[0] == "look")
    {
        Look(line.Substring(line.IndexOf("look") + 4).Trim());
        continue;
    }
    else
    {
        Console.WriteLine("Commands: click X Y (a tap at that GUI point, from the top left) | key NAME [SECONDS] (Escape, W, A, S, D) | wait SECONDS | look NAME");
        continue;
    }
    Show();
}

static void Frames(float count)
{
    // A scene loaded at the end of the last frame is shown after its own first frame.
    for (int i = 0; (i < Math.Round(count) || Scenes.fresh) && !Host.quit; i++)
    {
        Scenes.fresh = false;
        Host.Frame(1 / 30f);
    }
}

// A line for each object of that name: where it is, its heading, whether it is on, and its
// camera's field of view, the sounds it played and the animations playing, where it has them.
static void Look(string name)
{
    var found = Host.scene.Where(o => o.name == name).ToList();
    if (found.Count == 0) Console.WriteLine($"No object named {name} in the scene");
    foreach (var o in found)
    {
        var parts = new List<string> { $"{name} at {o.transform.position} heading {o.transform.eulerAngles.y:0.#}", o.activeInHierarchy ? "on" : "off" };
        if (o.GetComponent<Camera>() is Camera camera) parts.Add($"field of view {camera.fieldOfView}");
        if (o.GetComponent<AudioSource>() is AudioSource audio && audio.played.Count > 0)
            parts.Add("played " + string.Join(", ", audio.played.GroupBy(p => $"{p.clip?.name} {p.volume}").Select(p => p.Count() > 1 ? $"{p.Key} (x{p.Count()})" : p.Key)));
        if (o.animation is Animation animation)
            parts.Add("playing " + string.Join(", ", animation.Cast<AnimationState>().Where(s => animation.IsPlaying(s.name)).Select(s => s.name).DefaultIfEmpty("nothing")));
        Console.WriteLine(string.Join(", ", parts));
    }
}

static void Show()
{
    foreach (var line in Host.log.GroupBy(line => line)) Console.WriteLine(line.Count() > 1 ? $"{line.Key} (x{line.Count()})" : line.Key);
    Host.log.Clear();
    Console.WriteLine($"-- screen of scene {Scenes.current} --");
    foreach (var drawn in Host.drawn) Console.WriteLine(drawn);
    if (Scenes.start != null && Scenes.start.continuebtn.activeSelf) Console.WriteLine($"button Continue {Scenes.continueButton}");
}
