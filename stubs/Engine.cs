// A stand-in for the Unity engine: Mathf, PlayerPrefs, Application and Debug.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }
    }

    /// <summary>
    /// Keeps its keys in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> keys = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            keys[key] = value;
        }

        public static bool HasKey(string key)
        {
            return keys.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            keys.Clear();
        }
    }

    public static class Application
    {
        /// <summary>
        /// The StreamingAssets folder beside the running program.
        /// </summary>
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        public static void Quit()
        {
            Environment.Exit(0);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
