// Stand-in for Unity (UnityEngine), the host engine, which is not rebuilt: time, input, the console,
// the application, scene loading and PlayerPrefs, with the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Game time of the last frame: its real length scaled by timeScale.</summary>
        public static float deltaTime;
        public static float unscaledDeltaTime;
        public static float timeScale = 1f;
    }

    public enum KeyCode { A, D, E, Q, S, W }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Host.keys.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Application
    {
        /// <summary>Switches to the scene at that build index at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Host.pending = Host.SceneName(index);
        }

        /// <summary>A normal quit: PlayerPrefs are saved.</summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            PlayerPrefs.Save();
            Host.HasQuit = true;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>Waits in real time, whatever the time scale.</summary>
    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    /// <summary>Held in memory; written to one file on Save() and read back from it by Open.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        /// <summary>Host side: the file the prefs live in; reads what it holds.</summary>
        public static void Open(string path)
        {
            file = path;
            values.Clear();
            if (File.Exists(path))
                foreach (string[] line in File.ReadAllLines(path).Select(l => l.Split('\t')))
                    values[line[1]] = line[0] == "f" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)int.Parse(line[2]);
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(file, values.Select(v => (v.Value is float ? "f\t" : "i\t") + v.Key + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Switches to the named scene at the end of the frame.</summary>
        public static void LoadScene(string name)
        {
            Host.pending = name;
        }
    }
}
