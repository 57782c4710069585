// Stand-in for the parts of Unity that the scripts call; no physics, no renderer.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

// Holds the turn about y alone, in degrees.
public struct Quaternion { public float y; public static Quaternion identity; }

public enum Color { none, cyan, yellow }
public enum KeyCode { Space }

// keys: held this frame, set by the host.
public static class Input {
    public static string keys = "";
    public static float GetAxisRaw(string axis) => axis == "Horizontal" ? Held('d') - Held('a') : Held('w') - Held('s');
    /// <summary>
    /// The key is ignored and this is true on every frame a space is held, while Unity tests the
    /// given key, only on the frame it goes down.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => keys.Contains(' ');
    static int Held(char key) => keys.Contains(key) ? 1 : 0;
}

public static class Time { public const float deltaTime = 0.02f; public static float time; }

public static class Random {
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class Object {
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
        // The copy is always active and gets no children, unlike Unity's clone, which keeps both.
        var copy = new GameObject { tag = original.tag };
        foreach (var component in original.components) copy.Add((Component)component.MemberwiseClone());
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        return copy;
    }

    // Leaves the scene at the end of the frame t seconds on.
    public static void Destroy(GameObject target, float t = 0) => target.destroyAt = Time.time + t;
}

public class GameObject : Object {
    public static List<GameObject> scene = new();
    public string tag;
    public bool activeSelf = true;
    public float? destroyAt;
    public Transform transform;
    public List<Component> components = new();

    public GameObject() { scene.Add(this); transform = new Transform { gameObject = this }; }
    public void SetActive(bool value) => activeSelf = value;
    public T Add<T>(T component) where T : Component { component.gameObject = this; components.Add(component); return component; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.activeSelf && o.tag == tag);

    public void SendMessage(string name, params object[] args) {
        foreach (var component in components) component.GetType().GetMethod(name, Instance | Public | NonPublic)?.Invoke(component, args);
    }
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }
public class Canvas : Behaviour { }
public class Rigidbody : Component { public Vector3 velocity; }
public class Collider : Component { }
public class Collision : Component { }
public class MeshRenderer : Component { public Material material = new(); }
public class Material { public Color color; }

public class Transform : Component {
    public Vector3 position;
    public Quaternion rotation;
    public List<Transform> children = new();
    float angle => rotation.y * MathF.PI / 180;
    public Vector3 forward => new(MathF.Sin(angle), 0, MathF.Cos(angle));
    public Transform GetChild(int index) => children[index];
    public void Rotate(float x, float y, float z) => rotation.y += y;
    /// <summary>
    /// Only z counts; Unity's Translate moves along all three local axes.
    /// </summary>
    public void Translate(float x, float y, float z) => position += forward * z;
}
