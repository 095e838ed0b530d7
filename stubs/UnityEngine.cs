// Stand-in for the Unity engine: only what the plug-in, the example and the tests call.
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    // The engine calls a script's private Awake and Start by name.
    public void SendMessage(string methodName) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class GameObject
{
    private readonly List<object> components = [];

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : new()
    {
        T component = new();
        components.Add(component);
        return component;
    }
}

public class Collider
{
    public float radius;
}

public class SphereCollider : Collider;

public class CapsuleCollider : Collider;

public static class Mathf
{
    public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
    public static int RoundToInt(float f) => (int)MathF.Round(f);
    public static bool Approximately(float a, float b) => MathF.Abs(a - b) < 1e-5f;
}

public static class PlayerPrefs
{
    private static readonly Dictionary<string, string> strings = [];

    public static void SetString(string key, string value) => strings[key] = value;
    public static string GetString(string key, string defaultValue) => strings.GetValueOrDefault(key, defaultValue);
}
