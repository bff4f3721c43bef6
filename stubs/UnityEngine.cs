// A stand-in for the Unity engine: what src/ and the start call, and Engine, the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Vector2(float x, float y) {
	public float x = x, y = y;
	public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
	public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public struct Vector3(float x, float y, float z) {
	public float x = x, y = y, z = z;
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 left => new(-1, 0, 0);
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
}

public class Object {
	/// <summary>
	/// Removes the object at once here; Unity destroys it at the end of the current frame.
	/// </summary>
	public static void Destroy(Object obj) => Engine.Objects.Remove(obj as GameObject);
	public static Object Instantiate(Object original) {
		var o = (GameObject)original;
		return new GameObject(o.name, o.components.Select(c => (Component)c.MemberwiseClone()));
	}
}

public class GameObject : Object {
	public string name;
	public bool activeSelf = true;
	internal bool started;
	internal List<Component> components;

	public GameObject(string name, params Type[] components) : this(name, components.Prepend(typeof(Transform)).Select(t => (Component)Activator.CreateInstance(t))) { }

	internal GameObject(string name, IEnumerable<Component> components) {
		this.name = name;
		this.components = components.ToList();
		this.components.ForEach(c => c.gameObject = this);
		Engine.Objects.Add(this);
	}

	public Transform transform => GetComponent<Transform>();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SetActive(bool value) => activeSelf = value;
	public void SendMessage(string methodName, object value = null) {
		foreach (var script in components.OfType<MonoBehaviour>()) {
			// GetMethod without flags finds public methods only, while Unity's SendMessage also
			// reaches private ones.
			var method = script.GetType().GetMethod(methodName);
			method?.Invoke(script, method.GetParameters().Length > 0 ? [value] : null);
		}
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	public AudioSource audio => GetComponent<AudioSource>();
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
	public void StartCoroutine(IEnumerator routine) {
		if (routine.MoveNext())
			Engine.routines.Add((this, routine, (routine.Current as WaitForSeconds)?.seconds ?? 0));
	}
}

public class Transform : Component {
	public Vector3 position, localScale = new(1, 1, 1);
	/// <summary>
	/// Does nothing in this stub, unlike Unity, where Rotate turns the transform.
	/// </summary>
	public void Rotate(float x, float y, float z) { }
}

public class Rigidbody2D : Component {
	public Vector2 velocity;
	// For one 0.02 s step on a mass of 1.
	public void AddForce(Vector2 force) => velocity = (Vector3)velocity + (Vector3)force * .02f;
}

public class AudioSource : Component {
	public int playCount;
	public void Play() => playCount++;
}

public class TextMesh : Component {
	public string text;
	public float characterSize = 1;
}

public class Collider2D : Component {
	public Vector2 extents;
	public bool OverlapPoint(Vector2 p) => Math.Abs(p.x - transform.position.x) <= extents.x && Math.Abs(p.y - transform.position.y) <= extents.y;
}

public class WaitForSeconds(float seconds) {
	internal float seconds = seconds;
}

public static class Time {
	public static float timeScale = 1;
	/// <summary>
	/// Fixed at 0.02 s times timeScale, unlike Unity, where deltaTime follows the real frame time.
	/// </summary>
	public static float deltaTime => .02f * timeScale;
}

public static class Application {
	public static string openedURL, levelToLoad;
	public static void OpenURL(string url) => openedURL = url;
	/// <summary>
	/// Only records the name; Program.Load builds the scene on its next call.
	/// </summary>
	public static void LoadLevel(string name) => levelToLoad = name;
}

public static class PlayerPrefs {
	static Dictionary<string, int> ints = new();
	public static int GetInt(string key) => ints.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Engine {
	public static List<GameObject> Objects = new();
	internal static List<(MonoBehaviour owner, IEnumerator routine, float wait)> routines = new();

	public static void Frame() {
		float dt = Time.deltaTime;
		foreach (var o in Objects.Where(o => o.activeSelf).ToList()) {
			if (!o.started)
				o.SendMessage("Start");
			o.started = true;
			o.SendMessage("Update");
			if (o.GetComponent<Rigidbody2D>() is not Rigidbody2D body)
				continue;
			Vector2 before = o.transform.position;
			body.velocity.y -= 9.81f * dt;
			o.transform.position += (Vector3)body.velocity * dt;
			foreach (var box in Objects.Where(t => t.activeSelf).SelectMany(t => t.components.OfType<Collider2D>()).ToList())
				if (box.OverlapPoint(before) && !box.OverlapPoint(o.transform.position))
					box.gameObject.SendMessage("OnTriggerExit2D", body.GetComponent<Collider2D>());
		}
		var waiting = routines;
		routines = new();
		foreach (var r in waiting.Where(r => Objects.Contains(r.owner.gameObject)))
			if (r.wait > dt)
				routines.Add((r.owner, r.routine, r.wait - dt));
			else
				r.owner.StartCoroutine(r.routine);
	}
}
