// The host's part of a run: loads a scene, runs frames at 60 a second, carries typed commands to the
// scripts as a player's input would, and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
    /// <summary>
    /// All Host settings are written before LoadScene runs the builder. An unknown scene name
    /// throws before anything loads.
    /// </summary>
    public Player(string scene = "Game", string prefsPath = null, SystemLanguage? language = null)
    {
        Host.Reset();
        Host.PrefsPath = prefsPath;
        Host.Language = language;
        Host.Platform = RuntimePlatform.Android;
        Action build = scene == "Game" ? GameScene.Build : scene == "SliceTest" ? TestScenes.SliceTest : scene == "MusicTest" ? TestScenes.MusicTest : null;
        if (build == null) throw new ArgumentException("No scene " + scene + " (Game, SliceTest, MusicTest)");
        Host.LoadScene(build);
    }

    /// <summary>Runs one command line; returns what it prints (show), or an error, or nothing.</summary>
    public string Run(string line)
    {
        // Splitting into at most two parts keeps everything after the command as one argument:
        // "drag Game/Panel 40" gives "drag" and "Game/Panel 40".
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return null;
        string argument = words.Length > 1 ? words[1].Trim() : null;
        switch (words[0])
        {
            case "click": return Click(argument);
            case "drag":
                // The last word is the distance and everything before it is the path, so a path
                // with spaces still works: "UI/My Panel -40" gives path "UI/My Panel" and dx -40.
                // The invariant culture keeps the decimal separator a dot.
                var parts = argument.Split(' ');
                return Drag(string.Join(" ", parts.Take(parts.Length - 1)), float.Parse(parts[parts.Length - 1], CultureInfo.InvariantCulture));
            case "tap": return Tap(int.Parse(argument));
            case "key":
                Host.PressKey(Enum.Parse<KeyCode>(argument));
                Host.Frame();
                return null;
            case "wait": Wait(float.Parse(argument, CultureInfo.InvariantCulture)); return null;
            case "show": return Show();
            // This only sets the flag. Program's input loop checks it before reading the next
            // line.
            case "quit": Host.QuitRequested = true; return null;
            default: return "unknown command: " + words[0] + " (click, drag, tap, key, wait, show, quit)";
        }
    }

    public void Wait(float seconds) { Host.RunSeconds(seconds); }

    /// <summary>The object at a hierarchy path from its root object, active or not.</summary>
    public static GameObject At(string path)
    {
        // Only root objects are tried: first by the path's first segment, then by Transform.Find
        // on the rest. When several roots share a name, the first one whose remaining path
        // resolves wins.
        var root = path.Split('/')[0];
        foreach (var go in Host.Objects())
        {
            if (go.transform.parent != null || go.name != root) continue;
            var found = root == path ? go.transform : go.transform.Find(path.Substring(root.Length + 1));
            if (found != null) return found.gameObject;
        }
        return null;
    }

    public string Click(string path)
    {
        var target = At(path);
        if (target == null) return "no object at " + path;
        // Inactive objects are refused here, although At finds them.
        if (!target.activeInHierarchy) return "not on screen: " + path;
        Host.Click(target);
        Host.Frame();
        return null;
    }

    public string Drag(string path, float dx)
    {
        var target = At(path);
        if (target == null) return "no object at " + path;
        if (!target.activeInHierarchy) return "not on screen: " + path;
        Host.Drag(target, dx);
        Host.Frame();
        return null;
    }

    /// <summary>The pointer goes down over NowLayout's cell n (in a scene without it, the nth object on the
    /// cells' layer 12) for a frame and up the next.</summary>
    public string Tap(int n)
    {
        var layout = At("NowLayout");
        // In the Game scene, child n of NowLayout is Cell n. The pointer goes to the screen point
        // of the cell's centre as seen by Camera.main.
        var cell = layout != null ? layout.transform.GetChild(n) : Host.Objects().Where(go => go.layer == 12).ElementAt(n).transform;
        var screen = Camera.main.WorldToScreenPoint(cell.position);
        Host.SetPointer(screen, true);
        Host.Frame();
        Host.SetPointer(screen, false);
        Host.Frame();
        return null;
    }

    /// <summary>The screen as text: texts, buttons, the grids, the audio, renderers turned off and the GUI labels.</summary>
    public string Show()
    {
        var text = new StringBuilder();
        foreach (var go in Host.Objects())
        {
            if (!go.activeInHierarchy) continue;
            var label = go.GetComponent<Text>();
            // Empty texts and fully faded ones (alpha 0) are left out, so a label faded out by
            // DOFade drops from the listing. Line breaks become " | " so each label stays on one
            // line.
            if (label != null && label.text.Length > 0 && label.color.a > 0f)
                text.AppendLine(Path(go) + " = " + label.text.Replace("\n", " | "));
            var button = go.GetComponent<Button>();
            if (button != null)
                text.AppendLine("[" + Path(go) + "]" + (button.image != null && button.image.sprite != null ? " " + button.image.sprite.name : ""));
        }
        foreach (var layout in new[] { "TargetLayout", "NowLayout" })
        {
            var root = At(layout);
            if (root == null) continue;
            text.AppendLine(layout + ":");
            // Every layout prints as 4 by 4, whatever the layout state. Cells hidden by the layout
            // show as ".", so a 2x2 round prints values in the top-left four places and dots
            // everywhere else.
            for (int row = 0; row < 4; row++)
            {
                var cells = Enumerable.Range(row * 4, 4).Select(i => root.transform.GetChild(i))
                    .Select(c => c.gameObject.activeInHierarchy ? c.GetComponent<CellValue>().cell_Value.ToString() : ".");
                text.AppendLine("  " + string.Join(" ", cells));
            }
        }
        // Audio is listed for every object, active or not, when a source has a clip. Renderer
        // lines cover only active objects whose renderer is turned off.
        foreach (var go in Host.Objects())
            foreach (var source in go.GetComponents<AudioSource>())
                if (source.clip != null) text.AppendLine("audio " + go.name + ": " + source.clip.name + (source.isPlaying ? " (playing)" : " (stopped)"));
        foreach (var go in Host.Objects())
            if (go.activeInHierarchy && go.GetComponent<Renderer>() != null && !go.GetComponent<Renderer>().enabled) text.AppendLine("renderer off: " + Path(go));
        foreach (var label in Host.Labels) text.AppendLine("gui: " + label);
        return text.ToString().TrimEnd();
    }

    static string Path(GameObject go)
    {
        var names = new List<string>();
        // Walks up the parents and puts each name in front: Cell3 under NowLayout gives
        // "NowLayout/Cell3", the same form At takes.
        for (var t = go.transform; t != null; t = t.parent) names.Insert(0, t.name);
        return string.Join("/", names);
    }
}
