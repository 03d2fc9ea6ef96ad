// Stand-in for the Unity engine.
namespace UnityEngine;

public class MonoBehaviour
{
}

public sealed class GameObject(string name, MonoBehaviour component)
{
    public string name = name;

    public T? GetComponent<T>() where T : class => component as T;
}
