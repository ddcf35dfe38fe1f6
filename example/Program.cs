// The example: it does the engine's part for the game. It builds the scenes (Scenes.cs), turns the
// commands read from standard input into taps, keys and frames of 1/30 s for the game's scripts,
// and after each command prints what was logged and what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Screen.width = 1280;
Screen.height = 720;
Host.build = Scenes.Build;
Host.Load(0);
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
        Frames(1);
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
    else
    {
        Console.WriteLine("Commands: click X Y (a tap at that GUI point, from the top left) | key NAME [SECONDS] (Escape, W, A, S, D) | wait SECONDS");
        continue;
    }
    Show();
}

static void Frames(float count)
{
    for (int i = 0; i < Math.Round(count) && !Host.quit; i++) Host.Frame(1 / 30f);
    // A scene loaded at the end of the last frame is shown after its own first frame.
    for (; Scenes.fresh && !Host.quit; Host.Frame(1 / 30f)) Scenes.fresh = false;
}

static void Show()
{
    foreach (var line in Host.log.GroupBy(line => line)) Console.WriteLine(line.Count() > 1 ? $"{line.Key} (x{line.Count()})" : line.Key);
    Host.log.Clear();
    Console.WriteLine($"-- screen of scene {Application.loadedLevel} --");
    foreach (var drawn in Host.drawn) Console.WriteLine(drawn);
    if (Scenes.start != null && Scenes.start.continuebtn.activeSelf) Console.WriteLine($"button Continue {Scenes.continueButton}");
}
