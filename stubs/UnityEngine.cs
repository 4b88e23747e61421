// Stand-in for the Unity engine: only what the game's scripts call. It draws and plays nothing.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z) {
	public static Vector3 zero;
	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
	{
		var (dx, dy, dz) = (target.x - current.x, target.y - current.y, target.z - current.z);
		float d = MathF.Sqrt(dx * dx + dy * dy + dz * dz), f = maxDistanceDelta / d;
		return d <= maxDistanceDelta ? target : new Vector3(current.x + dx * f, current.y + dy * f, current.z + dz * f);
	}
}
public struct Quaternion { public static Quaternion identity; }
/// <summary>
/// TRS keeps only the scale and drops position and rotation, unlike Unity, which builds the full
/// transform matrix.
/// </summary>
public record struct Matrix4x4(Vector3 scale) { public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new(s); }
public record struct Rect(float x, float y, float width, float height);
public static class Time { public static float timeScale = 1; }
public static class Screen { public static int width = 1280, height = 800; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public enum TouchPhase { Began, Ended }
public record struct Touch(TouchPhase phase);
public static class Input {
	public static Touch[] touches = { };
	public static bool mouse_up;
	public static int touchCount => touches.Length;
	/// <summary>
	/// The button number is ignored, so one flag answers for every button, unlike Unity, which
	/// tracks each mouse button apart.
	/// </summary>
	public static bool GetMouseButtonUp(int button) => mouse_up;
}
public class Texture2D { }
public class GUIStyle { }
public class GUISkin { public GUIStyle[] customStyles; }
// Keeps the matrix, this frame's labels and the rect clicked in it.
public static class GUI {
	public static Matrix4x4 matrix;
	public static List<string> labels = new();
	public static Rect? clicked;
	public static void DrawTexture(Rect position, Texture2D image) { }
	public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);
	public static bool Button(Rect position, string text, GUIStyle style) => clicked == position;
}
public class AudioClip { public string name; }
public enum SendMessageOptions { DontRequireReceiver }

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	internal void call(string methodName, object value = null)
	{
		var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { value } : null);
	}
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		var o = new GameObject { tag = original.tag };
		(o.transform.position, o.transform.rotation) = (position, rotation);
		foreach (var c in original.components) o.add((Component)c.MemberwiseClone());
		o.components.OfType<MonoBehaviour>().ToList().ForEach(game_loop.awake);
		return o;
	}
}
public class Transform { public Vector3 position; public Quaternion rotation; }
public class Camera : Component { public static Camera main => GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>(); }
public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name); }
public class MonoBehaviour : Component {
	public bool enabled = true;
	internal bool awoken, started;
	public static void print(object message) => Debug.Log(message);
	public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) game_loop.running.Add(routine); }
}

public class GameObject {
	public string tag;
	public Transform transform = new();
	internal List<Component> components = new();
	public bool activeSelf = true;
	public GameObject() => game_loop.scene.Add(this);
	public T AddComponent<T>() where T : Component, new() => add(new T());
	internal T add<T>(T c) where T : Component { c.gameObject = this; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	/// <summary>
	/// Only flips the flag, unlike Unity, which also runs OnEnable or OnDisable on the object's
	/// scripts at once.
	/// </summary>
	public void SetActive(bool value) => activeSelf = value;
	/// <summary>
	/// An undefined tag gives null here, unlike Unity, which throws when the tag is not defined.
	/// </summary>
	public static GameObject FindGameObjectWithTag(string tag) => game_loop.scene.Find(o => o.activeSelf && o.tag == tag);
	public void SendMessage(string methodName, object value = null) => components.ForEach(c => c.call(methodName, value));
}

// play_frame() plays one frame of the scene: the objects made since reset().
public static class game_loop {
	public static List<GameObject> scene = new();
	internal static List<IEnumerator> running = new();
	public static void reset() => (scene, running, Time.timeScale) = (new(), new(), 1);
	internal static void awake(MonoBehaviour b) { if (!b.awoken) { b.awoken = true; b.call("Awake"); b.call("OnEnable"); } }
	static void each(Action<MonoBehaviour> act) => scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList().ForEach(b => { if (b.enabled) act(b); });
	public static void play_frame()
	{
		GUI.labels.Clear();
		each(awake);
		each(b => { if (!b.started) b.call("Start"); b.started = true; });
		each(b => b.call("Update"));
		running.RemoveAll(r => !r.MoveNext());
		each(b => b.call("OnGUI"));
		(Input.touches, Input.mouse_up, GUI.clicked) = (new Touch[0], false, null);
	}
}
