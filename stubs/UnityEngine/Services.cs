// A stand-in for the Unity engine's services: time, keys, saved settings, scene loading, the log
// and the on-screen GUI. What a player would see or hear goes to standard output, a line each.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public enum KeyCode
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key);
    }

    /// <summary>Settings kept in memory; 0 and "" when unset.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> Values = new();

        public static int GetInt(string key) => Values.GetValueOrDefault(key) is int value ? value : 0;

        public static void SetInt(string key, int value) => Values[key] = value;

        public static string GetString(string key) => Values.GetValueOrDefault(key) as string ?? "";

        public static void SetString(string key, string value) => Values[key] = value;
    }

    public static class Application
    {
        /// <summary>The scene is replaced at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Console.WriteLine("Loading level " + name);
            Engine.Level = name;
        }

        /// <summary>There is no browser here: the address is only written out.</summary>
        public static void OpenURL(string url) => Console.WriteLine("Opening " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Draws into Engine.Drawn; what the host typed or clicked reaches the next frame's GUI.</summary>
    public static class GUILayout
    {
        public static void Space(float pixels)
        {
        }

        public static void Label(string text) => Engine.Drawn.Add(text);

        public static string TextField(string text)
        {
            text = Engine.Typed ?? text;
            Engine.Typed = null;
            Engine.Drawn.Add("<" + text + ">");
            return text;
        }

        public static bool Button(string text)
        {
            Engine.Drawn.Add("[" + text + "]");
            return Engine.Clicked == text;
        }
    }
}
