/*
 * Drives the game without a screen from the command-line steps. Each step becomes an action, runs,
 * and is followed by one frame, then the active objects are printed. Main registers the scenes,
 * opens PlayerPrefs, loads build scene 0 and plays an empty "start" step so the opening frame is
 * reported too. Step reads the text before the first colon as a keyword. Any other text is taken
 * as Type.Method and invoked by reflection through Press. Shoot walks a bullet to a point through
 * the active action presets' hooks. A failing step prints its exception, and the run goes on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Plays Unity's part: loads scene 0, plays the steps given to it with one frame after each, prints
/// what the screen shows after each, and quits normally at the end, which saves PlayerPrefs.
/// </summary>
public static class Program
{
    /// <summary>
    /// Run turns seconds into frames of this length, so "wait:1" plays 30 frames and "wait:0.5"
    /// plays 15.
    /// </summary>
    const float FrameLength = 1f / 30f;
    /// <summary>
    /// Objects with exactly these names print their position and Euler rotation instead of joining
    /// the shown list.
    /// </summary>
    static readonly HashSet<string> Moving = new HashSet<string> { "Gorilla", "Parachute", "Player", "AssaultPlayer", "IntroCamera", "ActionCamera", "Windmill", "Fan", "Sign" };

    public static void Main(string[] steps)
    {
        Scenes.Register();
        // Open reads any values already in the file, so a run continues from the prefs an earlier
        // run saved.
        PlayerPrefs.Open(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt");
        Host.Load(Host.SceneName(0));
        Play("start", () => { });
        // HasQuit is checked before each step, so steps after the game quits are neither echoed
        // nor run.
        foreach (string step in steps.TakeWhile(s => !Host.HasQuit))
            Play(step, () => Step(step.Split(':')));
        // Quitting here saves PlayerPrefs unless the game already quit, and therefore saved, by
        // itself.
        if (!Host.HasQuit)
            Application.Quit();
    }

    static void Play(string step, Action act)
    {
        Console.WriteLine("> " + step);
        try
        {
            // If the action throws, the frame after it is skipped, but the state is still printed
            // below.
            act();
            Host.Frame(FrameLength);
        }
        catch (Exception e)
        {
            Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message);
        }
        Console.WriteLine("  scene " + Host.Scene + ", time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
        List<string> shown = new List<string>();
        // Children of an inactive panel are not active in the hierarchy, so nothing under a hidden
        // panel is printed.
        foreach (GameObject go in Host.Objects.Where(g => g.activeInHierarchy))
        {
            Text text = go.GetComponent<Text>();
            if (text != null)
                Console.WriteLine("  " + go.name + ": " + text.text);
            // An object with a Text whose name is also in Moving prints both its text line and its
            // position line.
            if (Moving.Contains(go.name))
                Console.WriteLine("  " + go.name + " at " + go.transform.position + ", rotation " + go.transform.rotation.eulerAngles);
            else if (text == null)
                shown.Add(Shown(go));
        }
        Console.WriteLine("  shown: " + string.Join(", ", shown));
        foreach (string drawn in Host.Drawn)
            Console.WriteLine("  GUI " + drawn);
    }

    /// <summary>An object as the shown line names it: its sprite, a running animation, its volume.</summary>
    static string Shown(GameObject go)
    {
        Image image = go.GetComponent<Image>();
        Animator animator = go.GetComponent<Animator>();
        AudioSource audio = go.GetComponent<AudioSource>();
        return go.name + (image != null && image.sprite != null ? " [" + image.sprite.name + "]" : "")
            + (animator != null && animator.enabled ? " (animated)" : "")
            + (audio != null ? " (volume " + audio.volume.ToString(CultureInfo.InvariantCulture) + ")" : "");
    }

    static void Step(string[] step)
    {
        // Step forms: "wait:seconds", "key:KEY:seconds" (held for those frames, then released),
        // "click:x,y", "shoot:x,y,z", "scene:Name", or "Type.Method[:argument]". A missing field
        // throws an IndexOutOfRangeException, which Play prints.
        switch (step[0])
        {
            case "wait":
                Run(step[1]);
                break;
            case "key":
                // Only the KeyCode names A, D, E, Q, S and W parse; any other name throws.
                KeyCode key = Enum.Parse<KeyCode>(step[1]);
                Host.Hold(key, true);
                Run(step[2]);
                Host.Hold(key, false);
                break;
            case "click":
                float[] xy = Numbers(step[1]);
                Host.Click(xy[0], xy[1]);
                break;
            case "shoot":
                float[] p = Numbers(step[1]);
                Shoot(new Vector3(p[0], p[1], p[2]));
                break;
            case "scene":
                Host.Load(step[1]);
                break;
            default:
                Press(step[0], step.Length > 1 ? step[1] : null);
                break;
        }
    }

    static float[] Numbers(string list)
    {
        // Parsing uses the invariant culture, so decimals take a point, and commas only separate
        // values.
        return list.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
    }

    static void Run(string seconds)
    {
        // The count is rounded; zero or negative seconds play no frames. Play then adds its usual
        // frame after the step.
        for (int i = (int)Math.Round(float.Parse(seconds, CultureInfo.InvariantCulture) / FrameLength); i > 0; i--)
            Host.Frame(FrameLength);
    }

    /// <summary>
    /// Clicks a button: calls the public method on the active component of that type, as a Button's
    /// onClick does, with an int, a string, or a new asset of that name for a Sprite.
    /// </summary>
    static void Press(string target, string argument)
    {
        string[] names = target.Split('.');
        // The type is looked up by full name in the assembly that holds MainMenu, so only the
        // game's own types can be pressed.
        Type type = typeof(MainMenu).Assembly.GetType(names[0]);
        Object component = Object.FindObjectOfType(type) ?? throw new InvalidOperationException("no active " + names[0]);
        // names[1] must name one public method; if it is overloaded, GetMethod throws
        // AmbiguousMatchException.
        MethodInfo method = type.GetMethod(names[1]);
        // Each int parameter parses the same argument; every other parameter that is not a Sprite
        // gets the raw string, or null when the step gave none.
        object[] arguments = method.GetParameters().Select(p => p.ParameterType == typeof(int) ? int.Parse(argument) : p.ParameterType == typeof(Sprite) ? new Sprite { name = argument } : (object)argument).ToArray();
        // DoNotWrapExceptions lets the game's own exception reach Play instead of a
        // TargetInvocationException.
        method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
    }

    /// <summary>Plays the bullet's part: it flies from the camera to the point, a few frames between the hooks.</summary>
    static void Shoot(Vector3 point)
    {
        // Presets are collected before the bullet exists, and only from active objects. The first
        // one found sets the start.
        List<AS_ActionPreset> presets = Host.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<AS_ActionPreset>()).Where(p => p != null).ToList();
        AS_Bullet bullet = new GameObject("Bullet").AddComponent<AS_Bullet>();
        AS_BulletHiter target = new GameObject("Target").AddComponent<AS_BulletHiter>();
        target.transform.position = point;
        // With no active preset the bullet starts at the point itself, so it never moves.
        Vector3 start = presets.Count > 0 ? presets[0].transform.position : point;
        for (int f = 0; f <= 15; f++)
        {
            // The bullet takes 16 positions, one every fifteenth of the way. For example, at f =
            // 8, the hook FirstDetected sees it 8/15 of the way from start to point.
            bullet.transform.position = start + (point - start) * (f / 15f);
            foreach (AS_ActionPreset preset in presets)
            {
                if (f == 0) preset.Shoot(bullet.gameObject);
                if (f == 8) preset.FirstDetected(bullet, target, point);
                if (f == 12) preset.TargetDetected(bullet, target, point);
                if (f == 15) preset.TargetHited(bullet, target, point);
            }
            // Fifteen frames pass between the first hook and the last. Play adds the frame after
            // TargetHited.
            if (f < 15)
                Host.Frame(FrameLength);
        }
        Object.Destroy(bullet.gameObject);
        Object.Destroy(target.gameObject);
    }
}
