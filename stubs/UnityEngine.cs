// Stands in for the Unity engine, in 2D: what the scripts and the start call, and a frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

/// <summary>
/// Keeps no z and drops it in every operation, unlike Unity's Vector3, which keeps all three.
/// </summary>
public struct Vector3
{
    public float x, y;
    public Vector3(float x, float y, float z) => (this.x, this.y) = (x, y);
    public static Vector3 left => new Vector3(-1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, 0);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, 0);
    public override string ToString() => $"({x:0.##}, {y:0.##})";
}

public struct Quaternion { }

public enum KeyCode { A, D, S, W, Space }

public static class Input
{
    public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 s a frame here; Unity reports the time the last frame actually took.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public static class Mathf
{
    public static float Abs(float f) => MathF.Abs(f);
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class ContextMenu : Attribute
{
    public ContextMenu(string name) { }
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = (GameObject)original.MemberwiseClone();
        copy.components = [.. original.components.Select(c => (Component)c.MemberwiseClone())];
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.position = position;
        Engine.objects.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once; Unity destroys it only after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);

    public static void DontDestroyOnLoad(GameObject obj) => Engine.kept.Add(obj);
}

public class GameObject : Object
{
    public string name, tag;
    public int layer;
    public bool activeSelf = true;
    public List<Component> components;

    public GameObject(string name, params Component[] added)
    {
        this.name = name;
        components = [new Transform(), .. added];
        components.ForEach(c => c.gameObject = this);
    }

    public Transform transform => GetComponent<Transform>();

    public void SetActive(bool value) => activeSelf = value;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.activeSelf && o.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
}

public class MonoBehaviour : Component
{
    internal bool started;

    /// <summary>
    /// Only non-public methods are found, so a public Start or Update is never called, unlike
    /// Unity.
    /// </summary>
    internal void Send(string message, params object[] arguments) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, arguments);
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public bool freezeRotation;
    public float gravityScale = 1;
}

public class Collider2D : Component
{
    public Vector2 size, offset;
    public bool isTrigger;

    Vector3 Centre => transform.position + new Vector3(offset.x, offset.y, 0);

    internal bool Overlaps(Collider2D other) =>
        MathF.Abs(Centre.x - other.Centre.x) * 2 < size.x + other.size.x
        && MathF.Abs(Centre.y - other.Centre.y) * 2 < size.y + other.size.y;
}

public class Collision2D
{
    public GameObject gameObject;
}

public static class Engine
{
    public static List<GameObject> objects = [];
    internal static HashSet<GameObject> kept = [];
    internal static KeyCode[] keys = [];
    static HashSet<(Collider2D, Collider2D)> contacts = [];

    static List<T> Active<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();

    // Start before a first Update.
    static void StartNew()
    {
        while (Active<MonoBehaviour>().Find(b => !b.started) is MonoBehaviour behaviour)
        {
            behaviour.started = true;
            behaviour.Send("Start");
        }
    }

    public static void RunFrame(params KeyCode[] pressed)
    {
        keys = pressed;
        var behaviours = Active<MonoBehaviour>();
        StartNew();
        behaviours.ForEach(b => b.Send("Update"));
        StartNew();
        // Bodies just move by velocity; unlike Unity's physics, solid colliders never push them
        // apart.
        foreach (var body in Active<Rigidbody2D>())
        {
            body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
            body.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
        }
        var colliders = Active<Collider2D>();
        var touching = new HashSet<(Collider2D, Collider2D)>();
        foreach (var a in colliders)
            foreach (var b in colliders)
                if (a.gameObject != b.gameObject && a.Overlaps(b) && touching.Add((a, b)) && !contacts.Contains((a, b)))
                    foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>())
                        if (a.isTrigger || b.isTrigger)
                            behaviour.Send("OnTriggerEnter2D", b);
                        else
                            behaviour.Send("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
        contacts = touching;
    }
}
