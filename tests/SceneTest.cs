using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The game keeps static state (GameConstants, PlayerPrefs, the host), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a PlayerPrefs file of its own and GameConstants' statics reset, and runs
/// the example's scenes on the Unity stand-in.
/// </summary>
public abstract class SceneTest : IDisposable
{
    static SceneTest()
    {
        Scenes.Register();
    }

    protected readonly string prefsFile = Path.GetTempFileName();
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        PlayerPrefs.Open(prefsFile);
        GameConstants.levelSelected = GameConstants.modeSelected = GameConstants.weaponTypeSelected = 0;
        GameConstants.menuSelected = null;
        UpgradeMenuController.GunTypeSelected = 0;
        AlertDialogController.MessageText = null;
        Time.timeScale = 1f;
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefsFile);
    }

    /// <summary>Loads a scene and runs its first frame, where Start is sent.</summary>
    protected static void Open(string scene)
    {
        Host.Load(scene);
        Host.Frame(1f / 30f);
    }

    /// <summary>The main menu as a returning player sees it: the first launch has been played.</summary>
    protected static MainMenu Menu()
    {
        Host.Load("MainMenu");
        Open("MainMenu");
        return Find<MainMenu>();
    }

    protected static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds * 30f); i > 0; i--)
            Host.Frame(1f / 30f);
    }

    protected static T Find<T>() where T : Object
    {
        return (T)Object.FindObjectOfType(typeof(T));
    }

    protected static GameObject Named(string name)
    {
        return Host.Objects.First(g => g.name == name);
    }

    protected static bool Active(string name)
    {
        return Named(name).activeInHierarchy;
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " != " + actual);
    }

    protected static string TextOf(string name)
    {
        return Named(name).GetComponent<Text>().text;
    }
}
