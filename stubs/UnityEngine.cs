// Stand-in for the Unity engine: only the members that the scripts, the example and the tests call.
global using Quaternion = System.Numerics.Quaternion;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class Material { }
public class BoxCollider : Component { }
public static class Time { public static float deltaTime; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
    public static float Round(float f) => MathF.Round(f);
}

public struct Color32
{
    public byte r, g, b, a;
    public Color32(byte r, byte g, byte b, byte a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator /(Vector3 a, float d) => a * (1 / d);
    public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
}

public static class QuaternionAngleAxis
{
    public static void ToAngleAxis(this Quaternion q, out float angle, out Vector3 axis)
    {
        angle = 2 * MathF.Acos(Math.Clamp(q.W, -1, 1)) * 180 / MathF.PI;
        float s = MathF.Sqrt(1 - q.W * q.W);
        axis = s < 1e-6f ? new Vector3(1, 0, 0) : new Vector3(q.X, q.Y, q.Z) / s;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInParent<T>() =>
        GetComponent<T>() is T c ? c : transform.parent == null ? default : transform.parent.GetComponentInParent<T>();
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Debug.Log(message);
}

// Positions are world positions; the parent serves lookups only.
public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
    Vector3 euler;
    public Vector3 localEulerAngles { get => euler; set => euler = new(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
    public Quaternion rotation => Euler(euler);
    static float Wrap(float a) => (a % 360 + 360) % 360;
    // Unity turns about Z, then X, then Y: roll, pitch, yaw.
    static Quaternion Euler(Vector3 e) => Quaternion.CreateFromYawPitchRoll(e.y * Deg, e.x * Deg, e.z * Deg);
    const float Deg = MathF.PI / 180;

    public void Rotate(Vector3 eulers)
    {
        var q = rotation * Euler(eulers);
        localEulerAngles = new Vector3(MathF.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1)),
            MathF.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y)),
            MathF.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z))) / Deg;
    }
}

public class GameObject
{
    /// <summary>
    /// Any string is taken as a tag here, while Unity throws when a tag that is not defined in the
    /// project is set.
    /// </summary>
    public string name, tag = "Untagged";
    public bool activeSelf = true;
    public readonly Transform transform;
    readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        if (c is MonoBehaviour m) Engine.scripts.Add(m);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public static GameObject Find(string name) => Engine.objects.Find(g => g.activeSelf && g.name == name);
}

public struct Ray { public Vector3 origin; }
public struct RaycastHit { public Transform transform; }

// A screen point is world x and y; a ray starts at the camera and runs along +z.
public class Camera : Component
{
    /// <summary>
    /// The first object with a Camera is main here whatever its tag, while Unity's Camera.main
    /// looks for an enabled camera tagged MainCamera.
    /// </summary>
    public static Camera main => Engine.objects.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = new(p.x, p.y, transform.position.z) };
    public Vector3 ScreenToWorldPoint(Vector3 p) => new(p.x, p.y, transform.position.z + p.z);
}

public static class Physics
{
    // Hits the nearest active object with a BoxCollider whose unit square around its position holds the ray.
    public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
    {
        var o = ray.origin;
        hit.transform = Engine.objects.Select(g => g.transform).Where(t => t.gameObject.activeSelf
            && t.GetComponent<BoxCollider>() != null && Mathf.Abs(t.position.x - o.x) <= .5f
            && Mathf.Abs(t.position.y - o.y) <= .5f && t.position.z >= o.z && t.position.z - o.z <= maxDistance)
            .OrderBy(t => t.position.z).FirstOrDefault();
        return hit.transform != null;
    }
}

public static class Input
{
    public static Vector3 mousePosition;
    internal static bool down, up;
    /// <summary>
    /// Only button 0 can read true here, while Unity also reports the right and middle buttons.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => button == 0 && down;
}

// Each key is kept in a file of its own in the user's local application-data folder, to last to the next run.
public static class PlayerPrefs
{
    static string PathOf(string key) => Path.Combine(Environment.GetFolderPath(
        Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "puzzle-pref-" + key);
    public static bool HasKey(string key) => File.Exists(PathOf(key));
    public static int GetInt(string key) => HasKey(key) ? int.Parse(File.ReadAllText(PathOf(key))) : 0;
    public static void SetInt(string key, int value) => File.WriteAllText(PathOf(key), value.ToString());
}

public static class Engine
{
    public static readonly List<GameObject> objects = new();
    public static readonly List<MonoBehaviour> scripts = new();
    static readonly HashSet<MonoBehaviour> awake = new();
    static GameObject pressed;

    public static void Clear()
    {
        objects.Clear();
        scripts.Clear();
        awake.Clear();
    }

    public static void Press(float x, float y) => (Input.mousePosition, Input.down) = (new(x, y, 0), true);
    public static void Release() => Input.up = true;

    // One frame: Awake, then Start, on new scripts; the mouse events; Update; LateUpdate.
    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        var fresh = scripts.Where(s => s.gameObject.activeSelf && awake.Add(s)).ToList();
        Send(fresh.Contains, "Awake");
        Send(fresh.Contains, "Start");
        if (Input.down)
        {
            pressed = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out var hit, float.MaxValue) ? hit.transform.gameObject : null;
            Send(s => s.gameObject == pressed, "OnMouseDown");
        }
        if (Input.up)
            Send(s => s.gameObject == pressed, "OnMouseUp");
        // Only the object's own active flag is checked, while Unity also skips scripts that are
        // disabled or whose parent is inactive.
        Send(s => s.gameObject.activeSelf, "Update");
        Send(s => s.gameObject.activeSelf, "LateUpdate");
        Input.down = Input.up = false;
    }

    static void Send(Predicate<MonoBehaviour> to, string message) => scripts.FindAll(to).ForEach(s => s.GetType()
        .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, null));
}
