// Stand-in for the game's three screens, and the start, doing the host's part.
using UnityEngine;
using UnityEngine.UI;

public class UIStartScreenRoot : MonoBehaviour
{
    RectTransform title;
    void Awake() => (title = transform.Add<RectTransform>("Title")).Add<RawImage>("Logo");
    void Start() { }
}

public class UISceneTransitionHardCut : MonoBehaviour
{
    Image logo;
    void Awake() => logo = transform.Add<Image>("Logo");
    void Start() { }
}

public class UIPauseMenu : MonoBehaviour
{
    void Awake() => transform.Add<Transform>("Canvas").Add<Transform>("Corner Anchor").Add<RawImage>("Logo");
    void Start() { }
}

static class Game
{
    internal static T Add<T>(this Transform parent, string name) where T : Component, new()
    {
        var child = new GameObject(name).AddComponent<T>();
        child.transform.SetParent(parent);
        return child;
    }

    // One frame for Start, one for the coroutine.
    static void Show<T>() where T : MonoBehaviour, new()
    {
        var screen = new GameObject(typeof(T).Name);
        screen.AddComponent<T>();
        MonoBehaviour.Frame();
        MonoBehaviour.Frame();
        var shown = screen.GetComponentInChildren<RawImage>()?.texture ?? screen.GetComponentInChildren<Image>()?.sprite?.texture;
        Console.WriteLine($"{typeof(T).Name}: {(shown ? $"{shown.width}x{shown.height}" : "the game's own logo")}");
    }

    static void Main()
    {
        new GameObject("BepInEx").AddComponent<IAmMrBeast.Mod>();
        Show<UIStartScreenRoot>();
        Show<UISceneTransitionHardCut>();
        Show<UIPauseMenu>();
        Show<UIStartScreenRoot>();
    }
}
