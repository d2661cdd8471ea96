// Stand-in for the Unity engine (not Unity itself): the object model that the scripts use.
// Scene objects are blank placeholders made on request; they hold no art.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; } = "";

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && !this;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;
	}

	public class ScriptableObject : Object { }
	public class Texture : Object { }
	public sealed class GUISkin : ScriptableObject { }
	public sealed class GUIStyle { }

	public class Material : Object
	{
		readonly Dictionary<string, Color> barve = new Dictionary<string, Color>();
		/// <summary>
		/// The color is only stored; unlike Unity, no shader property changes.
		/// </summary>
		public void SetColor(string name, Color value) { barve[name] = value; }
	}

	public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		/// <summary>A placeholder hands out a blank component of any type asked for.</summary>
		internal bool placeholder;
		/// <summary>Whether a ray can hit it: a sphere of radius 0.5 at its position.</summary>
		internal bool hasShape;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && !destroyed;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Player.scene.Add(this);
		}

		public static GameObject Find(string name) => Player.Find(name);

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			var go = new GameObject(type.ToString()) { hasShape = true };
			var r = go.AddComponent<Renderer>();
			r.material = new Material { name = "Default-Material" };
			return go;
		}

		/// <summary>
		/// Unlike Unity, this only sets the flag: no OnEnable or OnDisable runs, and children are
		/// not affected, since activeInHierarchy ignores parents.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			// Unity runs Awake inside AddComponent on an active object; here Awake waits for the
			// next Player.RunFrame.
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (c is MonoBehaviour mb) Player.scripts.Add(mb);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type)
		{
			foreach (var c in components)
				if (type.IsInstanceOfType(c)) return c;
			return placeholder && !type.IsAbstract ? AddComponent(type) : null;
		}

		public Component GetComponent(string type)
		{
			// Only types in the UnityEngine namespace of this assembly are found; Unity also finds
			// script types by name, which give null here.
			var t = typeof(GameObject).Assembly.GetType("UnityEngine." + type);
			return t == null ? null : GetComponent(t);
		}

		/// <summary>The components it has; asking gives a placeholder none.</summary>
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		internal IEnumerable<Component> Components => components;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public new string name { get => gameObject.name; set => gameObject.name = value; }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>The halo a light or marker glows with; scripts ask for it by name.</summary>
	public sealed class Halo : Behaviour { }

	public class Transform : Component, IEnumerable
	{
		Vector3 euler;
		Quaternion rot = Quaternion.identity;
		public Vector3 position { get; set; }
		public Quaternion rotation { get => rot; set { rot = value; euler = value.eulerAngles; } }
		public Vector3 localEulerAngles { get => euler; set { euler = value; rot = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 eulerAngles => euler;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Vector3 up => rotation * new Vector3(0, 1, 0);
		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public void LookAt(Transform target)
		{
			var dir = target.position - position;
			if (dir.magnitude > 1e-6f) rotation = Quaternion.LookRotation(dir);
		}

		// Blank placeholders have no children; the art's objects may hold some (Player.Child).
		internal readonly List<Transform> children = new List<Transform>();
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float farClipPlane { get; set; } = 1000f;
		public float nearClipPlane { get; set; } = 0.3f;

		/// <summary>A pinhole camera with fieldOfView (vertical) over the screen.</summary>
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float h = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float sx = (pos.x - Screen.width / 2f) / (Screen.height / 2f) * h;
			float sy = (pos.y - Screen.height / 2f) / (Screen.height / 2f) * h;
			return new Ray(transform.position, transform.rotation * new Vector3(sx, sy, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var d = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			return new Vector3(Screen.width / 2f + d.x / d.z / h * Screen.height / 2f, Screen.height / 2f + d.y / d.z / h * Screen.height / 2f, d.z);
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
	}

	public class SkinnedMeshRenderer : Renderer
	{
		readonly Dictionary<int, float> utezi = new Dictionary<int, float>();
		public void SetBlendShapeWeight(int index, float value) { utezi[index] = value; }
		public float GetBlendShapeWeight(int index) => utezi.TryGetValue(index, out var v) ? v : 0f;
		/// <summary>The host's view: the weights that were set, by blend shape.</summary>
		public IReadOnlyDictionary<int, float> BlendShapeWeights => utezi;
	}

	public sealed class ParticleSystem : Component
	{
		bool emisija = true;
		public EmissionModule emission => new EmissionModule(this);

		public struct EmissionModule
		{
			readonly ParticleSystem ps;
			internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
			public bool enabled { get => ps.emisija; set => ps.emisija = value; }
		}
	}

	public class TrackedReference
	{
		public static implicit operator bool(TrackedReference r) => !ReferenceEquals(r, null);
		public static bool operator ==(TrackedReference a, TrackedReference b) => ReferenceEquals(a, b);
		public static bool operator !=(TrackedReference a, TrackedReference b) => !ReferenceEquals(a, b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
	}

	/// <summary>
	/// Only scene GameObjects are searched here, so asking for a component type gives an empty
	/// array, unlike Unity.
	/// </summary>
	public sealed class Resources
	{
		/// <summary>Every object of the type in the scene, inactive ones too.</summary>
		public static Object[] FindObjectsOfTypeAll(Type type) => Player.scene.FindAll(o => type.IsInstanceOfType(o) && !o.destroyed).ToArray();
	}

	public static class Physics
	{
		/// <summary>The nearest active object whose blank shape (a sphere of radius 0.5) the ray crosses,
		/// not counting one the ray starts inside.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float best = float.MaxValue;
			foreach (var go in Player.scene)
			{
				if (!go.hasShape || !go.activeInHierarchy) continue;
				var oc = go.transform.position - ray.origin;
				if (oc.magnitude <= 0.5f) continue;
				float t = Vector3.Dot(oc, ray.direction);
				var blizu = ray.origin + ray.direction * t;
				float d = (go.transform.position - blizu).magnitude;
				if (t <= 0 || d > 0.5f) continue;
				t -= Mathf.Sqrt(0.25f - d * d);
				if (t < best) { best = t; hitInfo = new RaycastHit(go.transform, ray.origin + ray.direction * t, t); }
			}
			return best < float.MaxValue;
		}
	}
}

namespace UnityEngine.UI { internal static class Prostor { } }
namespace UnityEngine.EventSystems { internal static class Prostor { } }
