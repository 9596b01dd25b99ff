using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Unity's part of a game session: the start scene, frames at a steady game-time step, the
/// player's input as typed commands, and the game's log.
/// </summary>
public class GameHost
{
    public const float Step = 1f / 30f;
    public const string Help =
        "Commands (PATH: an object under the UI or the scene by name or path, e.g. MainPanel/intoBtn or intoBtn):\n" +
        "  show                  the open panels: their texts, buttons, toggles, sliders, input fields, dropdowns\n" +
        "  press PATH            press a button or toggle (or click the object)\n" +
        "  toggle PATH on|off    set a toggle\n" +
        "  slider PATH VALUE     set a slider\n" +
        "  input PATH TEXT       set an input field's text\n" +
        "  dropdown PATH INDEX   choose a dropdown option\n" +
        "  key KEY               press and release a key (D, P, S, Alpha1 or 1, Space, ...)\n" +
        "  wait [SECONDS]        let game time run on (default 1)\n" +
        "  help                  this list\n" +
        "  quit                  end the session";

    readonly TextWriter output;
    public SceneManager scene;
    public UIManager ui;
    /// <summary>
    /// Every exception the game logged, with its stack trace.
    /// </summary>
    public readonly List<string> exceptions = new List<string>();
    string lastLog;
    int repeats;

    public GameHost(TextWriter output)
    {
        this.output = output;
        Application.logMessageReceived += OnLog;
    }

    /// <summary>
    /// PlayerPrefs are kept in DIR/PlayerPrefs.txt.
    /// </summary>
    public static string UseSaveDir(string dir)
    {
        string file = Path.Combine(Path.GetFullPath(dir), "PlayerPrefs.txt");
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
        PlayerPrefs.Reload();
        return file;
    }

    /// <summary>
    /// Builds the start scene and runs frames until the loading box is gone (at most maxSeconds).
    /// </summary>
    public bool Start(float maxSeconds = 10f)
    {
        scene = StartScene.Build();
        ui = UnityEngine.Object.FindObjectOfType<UIManager>();
        int frames = 0;
        do
        {
            EngineLoop.RunFrame(Step);
            frames++;
        } while (scene.loadBox.activeSelf && frames * Step < maxSeconds);
        FlushRepeats();
        bool loaded = !scene.loadBox.activeSelf;
        output.WriteLine(loaded ? $"Loaded in {frames} frames." : $"Still loading after {maxSeconds} s.");
        return loaded;
    }

    public void RunFrames(int count)
    {
        for (int i = 0; i < count; i++) EngineLoop.RunFrame(Step);
        FlushRepeats();
    }

    /// <summary>
    /// Runs one command line; false when the session ends.
    /// </summary>
    public bool Execute(string line)
    {
        string[] words = line.Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return true;
        string command = words[0].ToLowerInvariant();
        string path = words.Length > 1 ? words[1] : null, value = words.Length > 2 ? words[2] : null;
        try
        {
            switch (command)
            {
                case "quit": case "exit":
                    Application.logMessageReceived -= OnLog;
                    output.WriteLine("Bye.");
                    return false;
                case "help": output.WriteLine(Help); return true;
                case "show": Show(); return true;
                case "wait":
                    float seconds = path == null ? 1f : float.Parse(path, CultureInfo.InvariantCulture);
                    if (seconds < 0f) throw new FormatException();
                    RunFrames(Mathf.CeilToInt(seconds / Step));
                    break;
                case "key":
                    if (path == null) throw new FormatException();
                    string name = path.Length == 1 && char.IsDigit(path[0]) ? "Alpha" + path : path;
                    if (!Enum.TryParse(name, true, out KeyCode key) || int.TryParse(name, out _)) { output.WriteLine("No key " + path + "."); return true; }
                    Input.PressKey(key);
                    RunFrames(1);
                    break;
                case "press": case "toggle": case "slider": case "input": case "dropdown":
                    if (path == null || command != "press" && command != "toggle" && value == null) throw new FormatException();
                    Action act = Widget(command, path, value);
                    if (act == null) return true;
                    // As Unity's event system does, an exception from the game's handlers is logged.
                    try { act(); }
                    catch (Exception e) { Debug.LogException(e); }
                    RunFrames(1);
                    break;
                default:
                    output.WriteLine($"Unknown command '{words[0]}'. Type help for the list.");
                    return true;
            }
        }
        catch (FormatException)
        {
            output.WriteLine($"Bad arguments for '{command}'. Type help for the list.");
            return true;
        }
        output.WriteLine("Open: " + string.Join(", ", OpenPanels().Select(p => p.name)));
        return true;
    }

    /// <summary>
    /// What the command does to the widget at the path, or null (said why) when it can't.
    /// </summary>
    Action Widget(string command, string path, string value)
    {
        GameObject go = Find(path);
        if (go == null) { output.WriteLine($"No object at '{path}'."); return null; }
        if (!go.activeInHierarchy) { output.WriteLine($"'{PathOf(go)}' is not shown."); return null; }
        Selectable widget = command == "press" ? (Selectable)go.GetComponent<Button>() ?? go.GetComponent<Toggle>()
            : command == "toggle" ? go.GetComponent<Toggle>() : command == "slider" ? go.GetComponent<Slider>()
            : command == "input" ? go.GetComponent<InputField>() : (Selectable)go.GetComponent<Dropdown>();
        if (widget == null && command == "press" && go.GetComponents<IPointerClickHandler>().Length > 0)
            return () =>
            {
                var data = new PointerEventData();
                foreach (var h in go.GetComponents<IPointerDownHandler>()) h.OnPointerDown(data);
                foreach (var h in go.GetComponents<IPointerUpHandler>()) h.OnPointerUp(data);
                foreach (var h in go.GetComponents<IPointerClickHandler>()) h.OnPointerClick(data);
            };
        if (widget == null) { output.WriteLine($"'{PathOf(go)}' has no {(command == "press" ? "button" : command == "input" ? "input field" : command)}."); return null; }
        if (!widget.IsActive() || !widget.IsInteractable()) { output.WriteLine($"'{PathOf(go)}' is not enabled."); return null; }
        switch (widget)
        {
            case Button b: return b.Press;
            case Toggle t when value == null: return t.Press;
            case Toggle t:
                string v = value.ToLowerInvariant();
                if (v != "on" && v != "off" && v != "true" && v != "false") throw new FormatException();
                return () => t.isOn = v == "on" || v == "true";
            case Slider s:
                float f = float.Parse(value, CultureInfo.InvariantCulture);
                return () => s.value = f;
            case InputField i: return () => i.text = value;
            default:
                int n = int.Parse(value, CultureInfo.InvariantCulture);
                return () => ((Dropdown)widget).value = n;
        }
    }

    /// <summary>
    /// The panels shown: the active children of the UI (the guide holder only while a guide is).
    /// </summary>
    public IEnumerable<GameObject> OpenPanels()
    {
        for (int i = 0; i < ui.transform.childCount; i++)
        {
            Transform t = ui.transform.GetChild(i);
            if (t.gameObject.activeInHierarchy && (t.GetComponent<GuidePanel>() == null || Enumerable.Range(0, t.childCount).Any(c => t.GetChild(c).gameObject.activeSelf)))
                yield return t.gameObject;
        }
    }

    /// <summary>
    /// Each open panel (and the scene's own UI) with what it shows.
    /// </summary>
    public void Show()
    {
        foreach (GameObject section in OpenPanels().Prepend(scene.gameObject))
        {
            var lines = new List<string>();
            foreach (GameObject go in Tree(section))
            {
                if (!go.activeInHierarchy) continue;
                string p = PathOf(go);
                foreach (Component c in go.GetComponents<Component>())
                {
                    switch (c)
                    {
                        case Text t when t.text != "": lines.Add($"  text     {p}: {t.text.Replace("\n", " / ")}"); break;
                        case Button b: lines.Add($"  button   {p}{(b.interactable ? "" : " (disabled)")}"); break;
                        case Toggle t: lines.Add($"  toggle   {p} [{(t.isOn ? "on" : "off")}]"); break;
                        case Slider s: lines.Add($"  slider   {p} = {s.value.ToString(CultureInfo.InvariantCulture)} ({s.minValue}..{s.maxValue})"); break;
                        case InputField i: lines.Add($"  input    {p}: \"{i.text}\""); break;
                        case Dropdown d: lines.Add($"  dropdown {p} = {d.value}{(d.value < d.options.Count ? " " + d.options[d.value].text : "")} ({d.options.Count} options)"); break;
                    }
                }
            }
            if (lines.Count == 0) continue;
            output.WriteLine($"[{section.name}]");
            foreach (string l in lines) output.WriteLine(l);
        }
    }

    /// <summary>
    /// The object at a path (names separated by '/', any case) starting at any object of the UI
    /// or the scene, nearest first; a shown one wins over a hidden one.
    /// </summary>
    public GameObject Find(string path)
    {
        string[] parts = path.Trim('/').Split('/');
        GameObject hidden = null;
        foreach (GameObject start in Tree(ui.gameObject).Concat(Tree(scene.gameObject)))
        {
            if (!Same(start.name, parts[0])) continue;
            Transform t = start.transform;
            for (int i = 1; i < parts.Length && t != null; i++)
                t = Enumerable.Range(0, t.childCount).Select(t.GetChild).OrderBy(c => c.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault(c => Same(c.name, parts[i]));
            if (t == null) continue;
            if (t.gameObject.activeInHierarchy) return t.gameObject;
            hidden = hidden ?? t.gameObject;
        }
        return hidden;
    }

    static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

    /// <summary>
    /// The object and its descendants, nearest first.
    /// </summary>
    static List<GameObject> Tree(GameObject root)
    {
        var list = new List<GameObject> { root };
        for (int i = 0; i < list.Count; i++)
            for (int c = 0; c < list[i].transform.childCount; c++) list.Add(list[i].transform.GetChild(c).gameObject);
        return list;
    }

    /// <summary>
    /// The path below the UI (MainPanel/intoBtn), or from the scene's root object.
    /// </summary>
    string PathOf(GameObject go)
    {
        string p = go.name;
        for (Transform t = go.transform.parent; t != null && t != ui.transform; t = t.parent) p = t.name + "/" + p;
        return p;
    }

    void OnLog(string text, string stack, LogType type)
    {
        string line = (type == LogType.Log ? "[log] " : "[" + type.ToString().ToLowerInvariant() + "] ") + text;
        if (type == LogType.Exception) exceptions.Add(text + "\n" + stack);
        // The same line from the same place (the first stack line) is counted, not printed again.
        string key = line + stack.Split('\n')[0];
        if (key == lastLog) { repeats++; return; }
        FlushRepeats();
        lastLog = key;
        output.WriteLine(line);
        if (type == LogType.Exception)
            foreach (string s in stack.Split('\n').Where(s => s.Trim() != "").Take(8)) output.WriteLine("    " + s.Trim());
    }

    void FlushRepeats()
    {
        if (repeats > 0) output.WriteLine($"  (the line above {repeats} more times)");
        repeats = 0;
        lastLog = null;
    }
}
