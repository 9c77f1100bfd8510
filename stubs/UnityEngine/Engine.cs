// Stands in for small parts of Unity: PlayerPrefs kept in memory for the run, Debug.Log and
// Application.OpenURL printing to standard output, a blank Texture, WaitForSeconds, RawImage and Text.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> prefs = new Dictionary<string, string>();

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public class Texture { }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class RawImage : MonoBehaviour
    {
        public Texture texture;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}
