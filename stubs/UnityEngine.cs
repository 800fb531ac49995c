// Stand-in for the Unity engine: only what the scripts call; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public virtual string name { get; set; }
	/// <summary>
	/// Unity copies the original's components; this stub only makes an empty object with the clone
	/// name, and the overload below ignores position and rotation.
	/// </summary>
	public static Object Instantiate(Object original) => new GameObject(original.name + "(Clone)");
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Instantiate(original);
}

public class GameObject : Object {
	public static List<GameObject> scene = new();
	readonly List<Component> components = new();
	public string tag;
	public bool activeSelf = true;
	public Transform transform;
	public GameObject(string name) {
		this.name = name;
		scene.Add(this);
		transform = AddComponent<Transform>();
	}
	public void SetActive(bool value) => activeSelf = value;
	public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);
	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	/// <summary>
	/// With no receiving method Unity logs an error by default; this stub does nothing.
	/// </summary>
	public void SendMessage(string methodName, object value = null) {
		foreach (var c in components.ToArray())
			if (c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) is { } m)
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
	}
}

public class Component : Object {
	public GameObject gameObject;
	public override string name => gameObject.name;
	public string tag => gameObject.tag;
	public Transform transform => gameObject.transform;
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class GUITexture : Component { }
public class Collider : Component { }
public class Rigidbody : Component { public Vector3 velocity; }
public class Transform : Component { public Vector3 position; public Quaternion rotation; }
public class Collision { public Transform transform; }

public record struct Vector3(float x, float y, float z) {
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	public static float Distance(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z).magnitude;
}
public struct Quaternion { }
public record struct Ray(Vector3 origin);
public struct RaycastHit { }

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

public static class Time { public static float timeScale = 1; }
public static class Resources { public static Object Load(string path) => new() { name = path }; }
public static class Input { public static Vector3 mousePosition; }

public static class PlayerPrefs {
	static readonly Dictionary<string, int> ints = new();
	/// <summary>
	/// Values stay in memory only, unlike Unity, which persists them between runs.
	/// </summary>
	public static void SetInt(string key, int value) => ints[key] = value;
}

// The screen is the ground seen from above.
public class Camera {
	public static Camera main = new();
	public Ray ScreenPointToRay(Vector3 position) => new(new(position.x, 0, position.y));
}

public static class Physics {
	/// <summary>
	/// Unity casts along a direction; this stub only checks for an active collider within 1 unit of
	/// the origin on the ground and leaves hit empty.
	/// </summary>
	public static bool Raycast(Ray ray, out RaycastHit hit) {
		hit = default;
		return GameObject.scene.Exists(o => o.activeSelf && o.GetComponent<Collider>() != null
			&& Vector3.Distance(o.transform.position with { y = 0 }, ray.origin) < 1);
	}
}
