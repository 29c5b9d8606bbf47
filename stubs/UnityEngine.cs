// Plain stand-in for the Unity engine (a host, not rebuilt): what the scripts call, and frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object {
	internal float due = float.MaxValue;
	public static void Destroy(Object obj, float seconds = 0) {
		if (obj != null) obj.due = Math.Min(obj.due, Time.time + seconds);
	}
}

public class GameObject : Object {
	public string tag;
	public Transform transform;
	internal List<Component> components = new List<Component>();
	/// <summary>
	/// The constructor's string becomes the tag here, so FindWithTag matches it; in Unity this
	/// argument is the object's name and the tag stays Untagged.
	/// </summary>
	public GameObject(string tag) {
		this.tag = tag;
		transform = AddComponent<Transform>();
		Engine.scene.Add(this);
	}
	public T AddComponent<T>() where T : Component, new() {
		T c = new T { gameObject = this };
		components.Add(c);
		c.Call("Awake");
		return c;
	}
	public static GameObject FindWithTag(string tag) { return Engine.scene.Find(g => g.tag == tag); }
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	public T GetComponent<T>() where T : Component { return (T)gameObject.components.Find(c => c is T); }
	public void SendMessage(string name, object value, SendMessageOptions options) {
		foreach (Component c in gameObject.components.ToArray()) c.Call(name, value);
	}
	internal void Call(string name, object value = null) {
		MethodInfo m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		IEnumerator run = m?.Invoke(this, value == null ? null : new[] { value }) as IEnumerator;
		// A returned IEnumerator runs to its end at once, so yielded waits take no time, whereas
		// Unity runs a Start that returns IEnumerator as a coroutine across frames.
		while (run != null && run.MoveNext()) {}
	}
}

public class MonoBehaviour : Component { internal bool started; }
public class Transform : Component { public Vector3 position; }
public class CapsuleCollider : Component {}
public class AudioClip {}
public class AsyncOperation {}
public enum SendMessageOptions { DontRequireReceiver }

public class AudioSource : Component { public void Play() {} public void Stop() {} public void PlayOneShot(AudioClip clip) {} }

public class Animator : Component {
	public Dictionary<string, object> values = new Dictionary<string, object>();
	public void SetFloat(string name, float value) { values[name] = value; }
	public void SetBool(string name, bool value) { values[name] = value; }
}

public class NavMeshAgent : Component {
	public float speed = 3.5f;
	public bool enabled = true;
	Vector3? destination;
	public void SetDestination(Vector3 target) { destination = target; }
	internal void Walk(float seconds) {
		if (!enabled || destination == null) return;
		Vector3 from = transform.position, to = destination.Value;
		float left = Vector3.Distance(from, to), step = speed * seconds;
		if (step < left) to = new Vector3(from.x + (to.x - from.x) * step / left, from.y + (to.y - from.y) * step / left, from.z + (to.z - from.z) * step / left);
		transform.position = to;
	}
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static float Distance(Vector3 a, Vector3 b) { a.x -= b.x; a.y -= b.y; a.z -= b.z; return (float)Math.Sqrt(a.x * a.x + a.y * a.y + a.z * a.z); }
}

public static class Time { public static float time; }

public static class PlayerPrefs {
	static Dictionary<string, int> ints = new Dictionary<string, int>();
	public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
	public static void SetInt(string key, int value) { ints[key] = value; }
}

public static class Application {
	public static int loadedLevel;
	/// <summary>
	/// No scene is loaded here; only the index is stored.
	/// </summary>
	public static AsyncOperation LoadLevelAsync(int index) { loadedLevel = index; return new AsyncOperation(); }
}

public static class Engine {
	public static List<GameObject> scene = new List<GameObject>();
	public static void Frame(float seconds) {
		foreach (GameObject g in scene.ToArray())
			foreach (MonoBehaviour b in g.components.FindAll(c => c is MonoBehaviour)) {
				if (!b.started) { b.started = true; b.Call("Start"); }
				b.Call("Update");
				b.Call("FixedUpdate");
			}
		Time.time += seconds;
		scene.RemoveAll(g => g.due <= Time.time);
		foreach (GameObject g in scene) {
			foreach (NavMeshAgent a in g.components.FindAll(c => c is NavMeshAgent)) a.Walk(seconds);
			g.components.RemoveAll(c => c.due <= Time.time);
		}
	}
}
