// Stand-in for the Unity engine: what the scripts call, and Create to load a script.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public static T Create<T>() where T : MonoBehaviour, new()
        {
            T script = new T();
            script.Call("Awake");
            script.Call("Start");
            return script;
        }

        void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Calls the method on a new thread after the delay, unlike Unity, which calls it on the
        /// main thread.
        /// </summary>
        public void Invoke(string method, float time)
        {
            new Thread(() =>
            {
                Thread.Sleep((int)(time * 1000));
                Call(method);
            }).Start();
        }
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class PlayerPrefs
    {
        /// <summary>
        /// Kept only in memory, unlike Unity, which persists it.
        /// </summary>
        static Dictionary<string, int> ints = new();

        public static int GetInt(string key, int defaultValue)
        {
            return ints.GetValueOrDefault(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;
        public static Action scene;

        public static void LoadLevel(int level)
        {
            loadedLevel = level;
            scene();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
