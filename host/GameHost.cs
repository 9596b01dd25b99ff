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
        "  drag PATH TO          drag the object (mouse button held) onto the object at TO and let go\n" +
        "  swipe DX              hold the mouse button on the field and move it DX pixels sideways (drags the hero)\n" +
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
                case "swipe":
                    if (path == null) throw new FormatException();
                    Swipe(float.Parse(path, CultureInfo.InvariantCulture));
                    break;
                case "drag":
                    if (value == null) throw new FormatException();
                    GameObject from = Find(path), to = Find(value);
                    if (from == null || to == null) { output.WriteLine($"No object at '{(from == null ? path : value)}'."); return true; }
                    if (!from.activeInHierarchy || !to.activeInHierarchy) { output.WriteLine($"'{PathOf(from.activeInHierarchy ? to : from)}' is not shown."); return true; }
                    try { Drag(from, to); }
                    catch (Exception e) { Debug.LogException(e); }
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
    /// As Unity's event system sends a drag: pointer down on the object with the mouse button held,
    /// the pointer leaves it and enters the target, then the button is let go (pointer up goes to the
    /// pressed object; no click, as the pointer left it). A frame runs after each step.
    /// </summary>
    void Drag(GameObject from, GameObject to)
    {
        var data = new PointerEventData();
        Input.SetMouseButton(0, true);
        foreach (var h in from.GetComponents<IPointerDownHandler>()) h.OnPointerDown(data);
        RunFrames(1);
        foreach (var h in from.GetComponents<IPointerExitHandler>()) h.OnPointerExit(data);
        foreach (var h in to.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(data);
        RunFrames(1);
        Input.SetMouseButton(0, false);
        foreach (var h in from.GetComponents<IPointerUpHandler>()) h.OnPointerUp(data);
        RunFrames(1);
    }

    /// <summary>
    /// A finger held on the field and moved sideways (PlayerMoveController follows the mouse's x
    /// while the button is down), in steps of at most 100 pixels a frame, then lifted.
    /// </summary>
    void Swipe(float dx)
    {
        var at = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        Input.SetMousePosition(at);
        Input.SetMouseButton(0, true);
        RunFrames(1);
        int steps = Mathf.CeilToInt(Mathf.Abs(dx) / 100f);
        for (int i = 1; i <= steps; i++)
        {
            Input.SetMousePosition(at + new Vector3(dx * i / steps, 0f, 0f));
            RunFrames(1);
        }
        Input.SetMouseButton(0, false);
        RunFrames(1);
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
            {
                // NAME#K: the K-th child of that name (as show writes the second and later ones).
                int hash = parts[i].LastIndexOf('#'), k = 1;
                string name = hash > 0 && int.TryParse(parts[i].Substring(hash + 1), out k) ? parts[i].Substring(0, hash) : parts[i];
                Transform[] same = Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => Same(c.name, name)).ToArray();
                t = hash > 0 && name != parts[i] ? (k >= 1 && k <= same.Length ? same[k - 1] : null)
                    : same.OrderBy(c => c.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault();
            }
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
        string p = Numbered(go.transform);
        for (Transform t = go.transform.parent; t != null && t != ui.transform; t = t.parent) p = Numbered(t) + "/" + p;
        return p;
    }

    /// <summary>
    /// The name, with #K when it is the K-th (K > 1) of its siblings of that name (list items).
    /// </summary>
    static string Numbered(Transform t)
    {
        if (t.parent == null) return t.name;
        int k = 1;
        for (int i = 0; i < t.parent.childCount && t.parent.GetChild(i) != t; i++) if (t.parent.GetChild(i).name == t.name) k++;
        return k > 1 ? t.name + "#" + k : t.name;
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
