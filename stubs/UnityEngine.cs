// Stand-in for the Unity engine: only what Boost and the example use.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static readonly Vector3 zero, forward = new(0, 0, 1);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public record struct Quaternion(Vector3 forward);

public static class Physics { public static Vector3 gravity = new(0, -9.81f, 0); }

public record WaitForSeconds(float seconds);

public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

public class GameObject
{
    public string name;
    public Transform transform;
    List<Component> components = [];
    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
    public T AddComponent<T>() where T : Component, new() { components.Add(new T { gameObject = this }); return (T)components[^1]; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SendMessage(string methodName, params object[] values) => components.ForEach(component =>
        component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(component, values));
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string name => gameObject.name;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 forward => rotation.forward;
}

public class Rigidbody : Component
{
    public Vector3 velocity, angularVelocity;
    public float mass = 1;
    /// <summary>
    /// Velocity changes at once by force times 0.02 over mass, unlike Unity, which applies forces
    /// during its next physics step.
    /// </summary>
    public void AddForce(Vector3 force) => velocity += force * (0.02f / mass);
}

public class Collider : Component;

public class MonoBehaviour : Component
{
    static float time;
    static List<(IEnumerator routine, float until)> routines = [];
    public void StartCoroutine(IEnumerator routine) => Resume(routine);
    static void Resume(IEnumerator routine) { if (routine.MoveNext()) routines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0))); }
    /// <summary>
    /// Coroutines resume only when this is called, on a clock it advances by deltaTime, unlike
    /// Unity, which resumes them every frame on its own.
    /// </summary>
    public static void Step(float deltaTime)
    {
        time += deltaTime;
        foreach (var waiting in routines.ToList())
            if (waiting.until <= time && routines.Remove(waiting)) Resume(waiting.routine);
    }
}
