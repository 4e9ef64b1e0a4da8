// Stand-in for the Unity engine: the called members, in its frame order.
using System.Collections;
using static System.Reflection.BindingFlags;
namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only null tests false here; Unity also treats destroyed objects as false.
    /// </summary>
    public static implicit operator bool(Object o) => o is not null;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class GameObject(string name) : Object
{
    public string name = name;
    List<Component> components = [];
    public Transform transform => GetComponent<Transform>() ?? AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        if (component is MonoBehaviour behaviour) behaviour.Added();
        return component;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    public T GetComponentInChildren<T>() where T : Component =>
        GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
}

public class Transform : Component
{
    internal List<Transform> children = [];
    /// <summary>
    /// Only appends to the new parent's list; Unity also detaches it from its old parent.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);
    public Transform Find(string path) =>
        path.Split('/').Aggregate(this, (t, name) => t?.children.Find(c => c.gameObject.name == name));
}

public class RectTransform : Transform;

public class MonoBehaviour : Component
{
    static List<MonoBehaviour> added = [];
    static List<IEnumerator> routines = [];

    void Send(string message) => GetType().GetMethod(message, Instance | Public | NonPublic)?.Invoke(this, null);

    internal void Added()
    {
        Send("Awake");
        added.Add(this);
    }

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) routines.Add(routine);
    }

    // One frame: Start on behaviours added since the last, then coroutines move on.
    public static void Frame()
    {
        var starting = added.ToArray();
        added.Clear();
        foreach (var behaviour in starting) behaviour.Send("Start");
        foreach (var routine in routines.ToArray())
            if (!(routine.Current is WaitUntil wait && wait.keepWaiting) && !routine.MoveNext()) routines.Remove(routine);
    }
}

public class Texture2D(int width, int height) : Object { public int width = width, height = height; }

public class Sprite(Texture2D texture) : Object
{
    public Texture2D texture = texture;
    /// <summary>
    /// Rect and pivot are ignored; Unity uses them to cut and place the sprite.
    /// </summary>
    public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new(texture);
}

public record struct Rect(float x, float y, float width, float height);

public struct Vector2 { public static Vector2 zero => default; }

public class WaitUntil(Func<bool> predicate) { internal bool keepWaiting => !predicate(); }
