using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A start of the game in the player, as a user plays it: clicks, taps, swipes, keys and time.</summary>
public sealed class Run
{
    public readonly Player Player;
    public readonly string Prefs;

    /// <summary>Starts the Game scene; seed, if given, writes saved progress first, as an earlier run would have.</summary>
    public Run(string prefs = null, SystemLanguage language = SystemLanguage.English, Action seed = null)
    {
        // Player output on stderr is dropped; a test that checks stderr sets its own writer
        // afterwards.
        Console.SetError(TextWriter.Null);
        // Each run gets its own prefs file unless a path is passed, so passing an earlier run's
        // Prefs reopens its saved progress.
        Prefs = prefs ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".prefs");
        if (seed != null)
        {
            // Reset and the prefs path come first, so what seed writes lands in the file the
            // player then loads.
            Host.Reset();
            Host.PrefsPath = Prefs;
            seed();
        }
        Player = new Player("Game", Prefs, language);
        // Lets start-up and the splash finish before the test acts.
        Wait(5f);
    }

    /// <summary>
    /// Paths not already under Canvas are taken as relative to it.
    /// </summary>
    public static GameObject At(string path) { return Player.At(path.StartsWith("Canvas") ? path : "Canvas/" + path); }
    public static bool Shown(string path) { return At(path).activeInHierarchy; }
    public static string Text(string path) { return At(path).GetComponent<Text>().text; }
    public static string Sprite(string path) { return At(path).GetComponent<Image>().sprite.name; }

    /// <summary>
    /// Click returns null on success; SDKTest paths live outside the canvas.
    /// </summary>
    public void Click(string path) { Assert.Null(Player.Click(path.StartsWith("Canvas") || path.StartsWith("SDKTest") ? path : "Canvas/" + path)); }
    public void Drag(string path, float dx) { Assert.Null(Player.Drag("Canvas/" + path, dx)); }
    public void Tap(int cell) { Player.Tap(cell); }
    public void Wait(float seconds) { Player.Wait(seconds); }
    public void Key(string key) { Player.Run("key " + key); }

    public static int[] Cells(string layout)
    {
        // Hidden cells read as -1, so the 16 entries carry the board's shape as well as its
        // values.
        return Enumerable.Range(0, 16).Select(i => Player.At(layout).transform.GetChild(i))
            .Select(c => c.gameObject.activeInHierarchy ? c.GetComponent<CellValue>().cell_Value : -1).ToArray();
    }

    /// <summary>Taps the now grid's cells until it matches the target.</summary>
    public void MatchTarget()
    {
        // Bounded so a board that never matches ends the loop instead of hanging.
        for (int tries = 0; tries < 40; tries++)
        {
            int[] target = Cells("TargetLayout"), now = Cells("NowLayout");
            // Hidden cells are never tapped; -1 means every visible cell already matches.
            int differs = Enumerable.Range(0, 16).FirstOrDefault(i => now[i] != target[i] && now[i] >= 0, -1);
            if (differs < 0) return;
            Tap(differs);
        }
    }

    /// <summary>A tap on a cell that already matches (Endless mode's wrong tap); levels are won until one has such a cell.</summary>
    public void WrongTap()
    {
        for (int level = 0; level < 10; level++)
        {
            int[] target = Cells("TargetLayout"), now = Cells("NowLayout");
            int same = Enumerable.Range(0, 16).FirstOrDefault(i => now[i] >= 0 && now[i] == target[i], -1);
            if (same >= 0) { Tap(same); return; }
            MatchTarget();
            // Gives the next level time to deal its boards before they are read again.
            Wait(2f);
        }
    }

    /// <summary>From the main screen to a round of the chosen mode (0 Time, 1 Endless, 2 Whac-a-Mole).</summary>
    public void StartMode(int mode)
    {
        Click("MainScreen/GameButton");
        for (int i = 0; i < mode; i++) Click("ChooseScreen/ChooseMode/RightButton");
        Click("ChooseScreen/StartButton");
        if (mode == 2) Click("ChooseScreen/Whack_a_Mole_Choose/StartButton");
    }

    /// <summary>The scripts threw nothing during the run.</summary>
    public void NoErrors() { Assert.Equal("", string.Join("\n", Host.Errors)); }

    /// <summary>
    /// Zero in these three keys marks each mode's tutorial as already seen.
    /// </summary>
    public static void SkipTutorials()
    {
        PlayerPrefs.SetInt("第一次时间模式", 0);
        PlayerPrefs.SetInt("第一次无尽模式", 0);
        PlayerPrefs.SetInt("第一次快点模式", 0);
    }
}
