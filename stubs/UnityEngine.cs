// A plain stand-in for the Unity engine; Player does the Unity player's part.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

public struct Quaternion
{
    public static Quaternion identity;
}

public class Object
{
    /// <summary>
    /// Unlike Unity, which clones the whole object with its components, this copy keeps only the
    /// tag and position.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = Player.Add(original.tag);
        copy.transform.position = position;
        return copy;
    }
    /// <summary>
    /// Removes the object at once, where Unity defers the destroy until the current frame's updates
    /// end.
    /// </summary>
    public static void Destroy(GameObject obj)
    {
        Player.Scene.Remove(obj);
    }
}

public class Transform
{
    public Vector3 position;
    /// <summary>
    /// Setting a parent here moves nothing along with it; in Unity a child follows its parent's
    /// position.
    /// </summary>
    public Transform parent;
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    public bool activeSelf = true;
    internal List<Component> components = new();
    public void SetActive(bool value)
    {
        activeSelf = value;
    }
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }
}

public class MonoBehaviour : Component
{
    internal bool started;
    public void Invoke(string methodName, float time)
    {
        Player.invokes.Add((this, methodName, Time.time + time));
    }
}

public class Collider : Component
{
}

public class Rigidbody : Component
{
    public bool isKinematic;
}

public class AudioSource : Component
{
    public int playCount;
    public void Play()
    {
        playCount++;
    }
}

public static class Time
{
    public static float deltaTime, unscaledDeltaTime, time, timeScale = 1f;
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new();
    public static int GetInt(string key)
    {
        return values.GetValueOrDefault(key);
    }
    public static void SetInt(string key, int value)
    {
        values[key] = value;
    }
}

public static class Random
{
    public static int Range(int min, int max)
    {
        return System.Random.Shared.Next(min, max);
    }
}

public static class Player
{
    public static readonly List<GameObject> Scene = new();
    internal static List<(MonoBehaviour behaviour, string method, float due)> invokes = new();
    public static GameObject Add(string tag = null)
    {
        var added = new GameObject { tag = tag };
        Scene.Add(added);
        return added;
    }
    public static void Frame(float seconds)
    {
        Time.unscaledDeltaTime = seconds;
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        var behaviours = Scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        foreach (var behaviour in behaviours.Where(b => !b.started))
        {
            behaviour.started = true;
            Call(behaviour, "Start");
        }
        behaviours.ForEach(b => Call(b, "Update"));
        foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToList())
        {
            invokes.Remove(invoke);
            if (Scene.Contains(invoke.behaviour.gameObject))
            {
                Call(invoke.behaviour, invoke.method);
            }
        }
    }
    public static void Call(MonoBehaviour behaviour, string method, params object[] arguments)
    {
        behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, arguments);
    }
}
