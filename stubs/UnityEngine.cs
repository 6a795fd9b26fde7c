// Stand-in for the Unity engine: only what src/ and the host call. GUI prints text and draws nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Only null counts as false here; in Unity a destroyed object also converts to false.
/// </summary>
public class Object { public static implicit operator bool(Object o) => o is not null; }
public class Texture : Object {}
public class GUISkin : Object {}
public class Component : Object {
    public GameObject gameObject;
    public Animation animation => gameObject.animation;
}
public class MonoBehaviour : Component { public bool enabled = true; }
public class Rigidbody : Component { public bool isKinematic; }

// A clip of one second.
public class Animation : Component {
    float end;
    public bool isPlaying => Time.time < end;
    public void Play() => end = Time.time + 1;
}

public class GameObject : Object {
    public bool active = true;
    public Transform transform = new();
    List<Component> components = new();
    public Rigidbody rigidbody => components.OfType<Rigidbody>().FirstOrDefault();
    public Animation animation => components.OfType<Animation>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { components.Add(new T { gameObject = this }); return (T)components[^1]; }
    /// <summary>
    /// Only non-public instance methods are found, so a public Start or Update is silently skipped.
    /// A missing method is also silently skipped.
    /// </summary>
    public void SendMessage(string name) {
        foreach (var s in components.OfType<MonoBehaviour>())
            if (active && s.enabled) s.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(s, null);
    }
}

public class Transform {
    public Vector3 position;
    public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
}
public record struct Vector3(float x, float y, float z) {
    public static Vector3 operator *(Vector3 v, float d) => new(v.x * d, v.y * d, v.z * d);
}

public static class Time { public static float time, deltaTime; }
public static class Screen { public static int width = 800, height = 600, sleepTimeout; public static bool lockCursor, showCursor; }
public static class SleepTimeout { public const int NeverSleep = -1; }

// Kept in a file, to last from one launch to the next.
public static class PlayerPrefs {
    static Dictionary<string, int> Load() => File.Exists("PlayerPrefs.txt")
        ? File.ReadAllLines("PlayerPrefs.txt").Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
        : new();
    public static bool HasKey(string key) => Load().ContainsKey(key);
    public static int GetInt(string key) => Load().GetValueOrDefault(key);
    public static void SetInt(string key, int value) {
        var prefs = Load(); prefs[key] = value;
        File.WriteAllLines("PlayerPrefs.txt", prefs.Select(p => p.Key + "=" + p.Value));
    }
}

public static class Application {
    public static int loadedLevel;
    public static bool quitRequested;
    public static void LoadLevel(int level) => loadedLevel = level;
    public static void Quit() => quitRequested = true;
}

public static class GUI {
    public static GUISkin skin;
    public static string clicked;
    /// <summary>
    /// The body is empty, so nothing is drawn, unlike Unity.
    /// </summary>
    public static void DrawTexture(Rect position, Texture image, ScaleMode mode, bool alphaBlend) {}
    public static void Label(Rect position, string text) => Console.WriteLine(text);
    public static bool Button(Rect position, string text) { Console.WriteLine("[" + text + "]"); return text == clicked; }
}
public record struct Rect(float x, float y, float width, float height);
public enum ScaleMode { StretchToFill, ScaleToFit }
