// Stand-in for the Unity engine: what src/ and a host that starts it call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    internal List<Component> components = new();
    public bool activeSelf = true;

    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public void SendMessage(string methodName)
    {
        foreach (var component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
        }
    }
}

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    // Nothing waits for a frame here.
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
        }
    }
}

public class WaitForEndOfFrame
{
}

public class Animator : Behaviour
{
    Dictionary<string, bool> bools = new();

    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public record struct Color(float r, float g, float b)
{
    public static Color red => new Color(1, 0, 0);
    public static Color green => new Color(0, 1, 0);
    public static Color yellow => new Color(1, 1, 0);
}

public static class Time
{
    /// <summary>
    /// A plain field the host sets before each Update, unlike Unity, where deltaTime is read-only
    /// and set by the engine each frame.
    /// </summary>
    public static float deltaTime;
}

public static class Application
{
    public static bool quitRequested;

    public static void Quit() => quitRequested = true;
}
