// Stands in for the Unity engine: only the members that src/ and the example call.
// No physics stepping, no rendering, no audio.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public static List<GameObject> scene = new List<GameObject>();
    public string name, tag = "Untagged";
    public bool activeSelf = true;
    List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        scene.Add(this);
    }
    public Transform transform => GetComponent<Transform>();
    public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public static GameObject Find(string name) => scene.Find(g => g.name == name && g.activeInHierarchy);
    // Calls the method on each script that has it, private ones too.
    public void SendMessage(string methodName, object value = null)
    {
        foreach(Component c in components.ToArray()){
            MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // A method that no component has is skipped silently here; by default, Unity logs an
            // error when nothing receives the message.
            m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Removes the object at once, whereas Unity destroys it only after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
    public void Translate(Vector3 v) => position = new Vector3(position.x + v.x, position.y + v.y, position.z + v.z);
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public enum ForceMode2D { Impulse }

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    /// <summary>
    /// Adds the force straight to velocity, as for a mass of 1, with no gravity; Unity divides an
    /// impulse by the body's mass.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
}

public class Animator : Component
{
    Dictionary<string, bool> bools = new Dictionary<string, bool>();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public class Collider2D : Component
{
    public bool isTrigger;
}

public class Collision2D
{
    public GameObject gameObject;
}

public enum KeyCode { RightArrow, LeftArrow, Space, Escape }

public static class Input
{
    static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = held;
    public static void Hold(IEnumerable<KeyCode> keys) { last = held; held = keys.ToHashSet(); }
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
}

public static class Time
{
    public static float deltaTime;
}
