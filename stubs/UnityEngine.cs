// Stand-in for the Unity engine: the members this project calls, and Engine.RunFrame,
// one frame: Start where due, Update, one step of each coroutine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
public class Object
{
    public string name;

    /// <summary>
    /// Unlike Unity, which copies the original with all its components, this creates an empty
    /// object named after it plus "(Clone)" and parents it.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        GameObject clone = new(original.name + "(Clone)");
        clone.transform.SetParent(parent);
        return clone;
    }

    /// <summary>
    /// Removes a component at once and ignores a GameObject; Unity destroys either, after the
    /// current frame.
    /// </summary>
    public static void Destroy(Object obj) => (obj as Component)?.gameObject.components.Remove((Component)obj);
    public static void DontDestroyOnLoad(Object target) { }
}

public class GameObject : Object
{
    internal static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();
    public readonly Transform transform;
    public string tag;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<RectTransform>();
        all.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        component.Send("Awake");
        component.Send("OnEnable");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Only sends OnEnable or OnDisable, even with no change, and Update keeps running; Unity
    /// tracks the active state and stops updating inactive objects.
    /// </summary>
    public void SetActive(bool value) => SendMessage(value ? "OnEnable" : "OnDisable");

    public void SendMessage(string methodName, params object[] args)
    {
        foreach (Component component in components.ToArray()) component.Send(methodName, args);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;

    internal void Send(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Component
{
    internal bool started;
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) Engine.routines.Add(routine); }
}

public static class Engine
{
    internal static readonly List<IEnumerator> routines = new();

    public static void RunFrame()
    {
        foreach (MonoBehaviour behaviour in GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray())
        {
            if (!behaviour.started) behaviour.Send("Start");
            behaviour.started = true;
            behaviour.Send("Update");
        }
        // Each coroutine advances one step per frame whatever it yields; Unity waits on yielded
        // instructions such as WaitForSeconds.
        routines.RemoveAll(routine => !routine.MoveNext());
    }
}

public class Transform : Component
{
    readonly List<Transform> children = new();
    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class RectTransform : Transform { public Quaternion localRotation = Quaternion.Euler(0, 0, 0); public Vector3 anchoredPosition3D; }
public class AudioSource : Component { public AudioClip clip; public bool isPlaying; public void Play() => isPlaying = true; }
public class CanvasGroup : Component { public float alpha = 1; }
public class Collider : Component { }
public class AudioClip : Object { }
public class Sprite : Object { }
public class HeaderAttribute(string header) : Attribute { }
public class HideInInspectorAttribute : Attribute { }

public struct Vector3
{
    N.Vector3 v;
    public Vector3(float x, float y, float z) => v = new(x, y, z);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new() { v = N.Vector3.Lerp(a.v, b.v, Math.Clamp(t, 0, 1)) };
    public static bool operator ==(Vector3 a, Vector3 b) => (a.v - b.v).LengthSquared() < 1e-10f;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public override string ToString() => v.ToString();
}

public struct Quaternion
{
    N.Quaternion q;
    public static Quaternion Euler(float x, float y, float z) => new() { q = N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };
    public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => new() { q = N.Quaternion.Lerp(a.q, b.q, Math.Clamp(t, 0, 1)) };
    public static bool operator ==(Quaternion a, Quaternion b) => N.Quaternion.Dot(a.q, b.q) > 1 - 1e-6f;
    public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);
}

public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1); }
public static class Time { public static float deltaTime => 1f / 60; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Random { public static int Range(int min, int max) => max <= min ? min : System.Random.Shared.Next(min, max); }

public static class PlayerPrefs
{
    /// <summary>
    /// Values live in memory only; Unity's PlayerPrefs persist them between runs.
    /// </summary>
    static readonly Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}
}

namespace UnityEngine.UI
{
public class Button : Component { public bool interactable = true; }
public class Text : Component { public string text; }
}

namespace UnityEngine.Events
{
public class UnityEvent<T>
{
    Action<T> calls;
    public void AddListener(Action<T> call) => calls += call;
    public void RemoveListener(Action<T> call) => calls -= call;
    public void Invoke(T arg) => calls?.Invoke(arg);
}
}

namespace UnityEngine.SceneManagement
{
public static class SceneManager
{
    public static string loadedScene;
    public static void LoadSceneAsync(string sceneName) => Debug.Log("Loading scene " + (loadedScene = sceneName));
}
}
