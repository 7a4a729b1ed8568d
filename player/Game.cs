// The engine's part, which Unity plays in the real game: builds the scenes that the scripts load,
// runs frames and coroutines, turns button names into presses and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game
{
    const double frame = 0.02;
    static readonly string[] digits = Enumerable.Range(0, 10).Select(i => "n" + i).ToArray();
    /// <summary>
    /// The button that each [SerializeField] Button field holds, as the scene files join them.
    /// </summary>
    static readonly Dictionary<string, string> confirm = new Dictionary<string, string>
    {
        ["ok"] = "checkmark", ["rg"] = "checkmark", ["bools"] = "checker", ["bool2"] = "returning",
    };
    readonly List<string> events = new List<string>();

    /// <summary>
    /// Starts scene 0 afresh with the saved settings of the given file.
    /// </summary>
    public Game(string prefsFile)
    {
        PlayerPrefs.Open(prefsFile);
        GameObject.live.Clear();
        GameObject.kept.Clear();
        MonoBehaviour.coroutines.Clear();
        MonoBehaviour.time = 0;
        Application.quit = false;
        AudioSource.played = s => events.Add(s.clip.name == "music" ? "music playing" : "sound: " + s.clip.name);
        AudioSource.paused = s => events.Add("music paused");
        SceneManager.LoadScene(0);
        Settle();
    }

    public bool Over => Application.quit;

    /// <summary>
    /// Presses the active button of that name, or lets that many seconds of game time pass, then
    /// gives the screen.
    /// </summary>
    public string Step(string step)
    {
        if (double.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        {
            for (var end = MonoBehaviour.time + seconds; MonoBehaviour.time < end - 1e-9;)
                Frame(Math.Min(frame, end - MonoBehaviour.time));
        }
        else
        {
            var button = GameObject.live.Where(o => o.activeSelf && o.name == step)
                .Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
            if (button == null)
                return $"no active button {step}\n";
            Guard(button.onClick);
            Frame(frame);
        }
        Settle();
        return Screen();
    }

    /// <summary>
    /// The scene's build index, visible texts, active buttons, shown objects, and the sounds and
    /// music changes since the last screen.
    /// </summary>
    public string Screen()
    {
        var shown = GameObject.live.Where(o => o.activeSelf).ToList();
        var screen = new StringBuilder($"scene {SceneManager.GetActiveScene().buildIndex}\n");
        foreach (var t in shown.Select(o => o.GetComponent<Text>()).Where(t => t != null))
            screen.Append($"  {t.gameObject.name}: \"{t.text}\" ({t.color})\n");
        screen.Append("  buttons: " + string.Join(" ", shown.Where(o => o.GetComponent<Button>() != null).Select(o => o.name)) + "\n");
        var art = shown.Where(o => o.components.Count == 0).Select(o => o.name).ToList();
        if (art.Count > 0)
            screen.Append("  shown: " + string.Join(" ", art) + "\n");
        events.ForEach(e => screen.Append("  " + e + "\n"));
        events.Clear();
        if (Over)
            screen.Append("  the game has ended\n");
        return screen.ToString();
    }

    /// <summary>
    /// Runs frames until no scene load waits.
    /// </summary>
    void Settle()
    {
        while (SceneManager.pending != null && !Over)
            Frame(frame);
    }

    void Frame(double length)
    {
        MonoBehaviour.time += length;
        if (SceneManager.pending is int index)
        {
            SceneManager.pending = null;
            GameObject.live.RemoveAll(o => !GameObject.kept.Contains(o));
            SceneManager.active = new Scene { buildIndex = index };
            Build(index);
        }
        var scripts = GameObject.live.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        foreach (var script in scripts.Where(s => !s.started))
        {
            script.started = true;
            Call(script, "Start");
        }
        foreach (var script in scripts.Where(s => s.gameObject.activeSelf))
            Call(script, "Update");
        MonoBehaviour.coroutines.RemoveAll(c => !GameObject.live.Contains(c.owner.gameObject));
        foreach (var c in MonoBehaviour.coroutines.Where(c => MonoBehaviour.time >= c.wake - 1e-6).ToList())
        {
            var more = false;
            Guard(() => more = c.Next());
            if (!more)
                MonoBehaviour.coroutines.Remove(c);
        }
    }

    static void Call(MonoBehaviour script, string method)
    {
        var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        Guard(() => m?.Invoke(script, null));
    }

    /// <summary>
    /// Writes an exception to standard error and goes on, as Unity logs it.
    /// </summary>
    static void Guard(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Console.Error.WriteLine((e as TargetInvocationException)?.InnerException ?? e);
        }
    }

    /// <summary>
    /// Builds the scene with that build index, as ../shared/JOBS.md lists it.
    /// </summary>
    static void Build(int index)
    {
        switch (index)
        {
            case 0:
                var music = Script<bolos>("bolos").gameObject.AddComponent<AudioSource>();
                music.clip = new AudioClip { name = "music" };
                music.Play();
                Script<pin_holder>("pin_holder").gameObject.AddComponent<AudioSource>();
                Script<button_spt>("Holder");
                break;
            case 1: Script<security>("sure", digits.Concat(new[] { "right", "qp" }).ToArray()); break;
            case 2: Script<local>("local", "op1", "op2", "op3", "op4", "op5", "op6"); break;
            case 3: Script<check_balance>("check_balance", "check"); break;
            case 4: Script<deposit>("deposit", "d50", "d100", "d500", "checkmark", "check"); break;
            case 5: Script<withdraw>("withdraw", "d50", "d100", "d500", "checkmark", "check"); break;
            case 6: Script<credit>("credit", "check"); break;
            case 7: Script<danger>("danger", "quit", "reseting"); break;
            case 8: Script<pchange>("sure", digits.Concat(new[] { "checker", "check" }).ToArray()); break;
            case 9: Script<rechecker>("rechecker", digits.Concat(new[] { "checker", "returning" }).ToArray()); break;
            case 10: Script<buddy>("buddy", "qp"); break;
        }
    }

    /// <summary>
    /// Makes the script's object and its buttons, each calling the script's method of its name, and
    /// fills the script's [SerializeField] fields as Unity fills them from a scene file.
    /// </summary>
    static T Script<T>(string name, params string[] buttons) where T : MonoBehaviour, new()
    {
        var pressable = buttons.Select(b => new GameObject(b).AddComponent<Button>()).ToList();
        var script = new GameObject(name).AddComponent<T>();
        pressable.ForEach(b => b.onClick = (Action)Delegate.CreateDelegate(typeof(Action), script, b.gameObject.name));
        foreach (var f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.IsDefined(typeof(SerializeField))))
        {
            var type = f.FieldType;
            f.SetValue(script, type == typeof(int[]) ? new int[4]
                : type == typeof(float) ? 0.1f
                : type == typeof(AudioClip) ? new AudioClip { name = f.Name }
                : type == typeof(Text) ? new GameObject(f.Name).AddComponent<Text>()
                : type == typeof(Button) ? pressable.First(b => b.gameObject.name == confirm[f.Name])
                : type == typeof(GameObject) ? Prefab(f.Name) : null);
        }
        return script;
    }

    /// <summary>
    /// A blank placeholder object kept out of the scene, as a prefab is.
    /// </summary>
    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        GameObject.live.Remove(prefab);
        return prefab;
    }
}
