// Stands in for the Unity engine: no physics, no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;

public class Object
{
    public GameObject gameObject;
    public static T Instantiate<T>(T original, Vector3 position = default, Quaternion rotation = default) where T : Object
    {
        var o = original.gameObject;
        var c = new GameObject(o.name, o.components.Select(k => (Component)k.MemberwiseClone()).ToArray()) { tag = o.tag };
        c.transform.position = position;
        Engine.scene.Add(c);
        // Start runs here during Instantiate, unlike Unity, which calls it later, before the
        // clone's first frame.
        c.SendMessage("Start");
        return (T)((Object)c.components.Find(k => k.GetType() == original.GetType()) ?? c);
    }
    /// <summary>
    /// Removes the whole game object even when given a component, unlike Unity, which destroys just
    /// that component.
    /// </summary>
    public static void Destroy(Object obj, float t = 0) => Engine.Later(t, () => Engine.scene.Remove(obj.gameObject));
    public static T FindObjectOfType<T>() => Engine.scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    public GameObject parent;
    public Transform transform = new();
    public List<Component> components;
    public GameObject(string name, params Component[] components)
    {
        this.name = name;
        gameObject = this;
        foreach (var k in components) k.gameObject = this;
        this.components = components.ToList();
    }
    public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);
    /// <summary>
    /// SetActive only flips the flag; no OnEnable or OnDisable is sent, unlike Unity.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SendMessage(string method, params object[] args) =>
        components.ForEach(k => k.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(k, args));
}

public class Component : Object
{
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Step(gameObject, routine);
}

public class Transform { public Vector3 position; public Quaternion rotation; }
public struct Quaternion { }
public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 up => new(0, 1);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public enum ForceMode { Impulse }
/// <summary>
/// Forces and torques are ignored, unlike Unity, where they move the body.
/// </summary>
public class Rigidbody : Component { public void AddForce(Vector3 force, ForceMode mode) { } public void AddTorque(float x, float y, float z) { } }
public class Collider : Component { }
public class ParticleSystem : Component { }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public record WaitForSeconds(float seconds);

public static class Engine
{
    public static List<GameObject> scene = new();
    static List<(int due, Action action)> timers = new();
    static int frame;
    static int Frames(float seconds) => (int)Math.Round(seconds / .02);
    public static void Later(float seconds, Action action) => timers.Add((frame + Frames(seconds), action));
    public static void Step(GameObject go, IEnumerator routine)
    {
        if (scene.Contains(go) && routine.MoveNext()) Later(((WaitForSeconds)routine.Current).seconds, () => Step(go, routine));
    }
    public static void Run(float seconds)
    {
        for (var i = Frames(seconds); i > 0; i--)
        {
            frame++;
            var due = timers.FindAll(t => t.due <= frame);
            timers.RemoveAll(t => t.due <= frame);
            foreach (var t in due) t.action();
        }
    }
}
