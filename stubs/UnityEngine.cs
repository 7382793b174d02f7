// Stand-in for the Unity engine: what src/ calls, the frame loop, trigger contacts and prefab
// copies. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion { public static Quaternion identity; }
public enum KeyCode { W, A, S, D, Space }
public class SerializeField : Attribute { }
public static class Time { public static float deltaTime; }

public static class Input
{
    public static HashSet<KeyCode> keys = new();

    /// <summary>
    /// Unlike Unity, where GetKeyDown is true only in the frame a key goes down, this stub returns
    /// true in every frame the key is in keys.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
}

public class Transform { public Vector3 position; }

public class Object
{
    public static void Instantiate(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(prefab.tag, prefab.components.Select(c => (Component)c.MemberwiseClone()).ToArray());
        copy.transform.position = position;
        GameObject.scene.Add(copy);
    }

    /// <summary>
    /// This removes the object at once, unlike Unity, which destroys it at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component { }

public class Collider2D : Component
{
    public float width = 1, height = 1;

    internal bool Overlaps(Collider2D other) =>
        Math.Abs(transform.position.x - other.transform.position.x) * 2 < width + other.width &&
        Math.Abs(transform.position.y - other.transform.position.y) * 2 < height + other.height;
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    static HashSet<(Collider2D, Collider2D)> contacts = new();

    public string tag;
    public Component[] components;
    public Transform transform = new();
    bool started;

    public GameObject(string tag, params Component[] components)
    {
        this.tag = tag;
        this.components = components;
        foreach (var component in components)
        {
            component.gameObject = this;
        }
    }

    public bool CompareTag(string tag) => this.tag == tag;

    // One frame: Start once, Update, then trigger calls for each contact begun.
    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (var obj in scene.ToList())
        {
            if (!obj.started)
            {
                obj.started = true;
                obj.Send("Start");
            }
            obj.Send("Update");
        }

        var colliders = scene.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
        // Any two overlapping colliders count, unlike Unity, which also needs a trigger collider
        // and a Rigidbody2D.
        var now = colliders.SelectMany((a, i) => colliders.Skip(i + 1).Where(a.Overlaps).Select(b => (a, b))).ToHashSet();
        foreach (var (a, b) in now.Except(contacts))
        {
            a.gameObject.Send("OnTriggerEnter2D", b);
            b.gameObject.Send("OnTriggerEnter2D", a);
        }
        contacts = now;
    }

    void Send(string method, params object[] args)
    {
        foreach (var component in components)
        {
            if (scene.Contains(this))
            {
                component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, args);
            }
        }
    }
}
