// Stand-in for the Unity engine (not Unity itself): the player loop that runs the scripts' messages,
// coroutines and invokes frame by frame, and the scene they live in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's handle on the engine: the scene, the frames and what the user does.</summary>
	public static class Player
	{
		public const float korak = 1f / 60f;
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly HashSet<string> absent = new HashSet<string>();
		static readonly HashSet<string> seen = new HashSet<string>();
		static readonly Dictionary<string, float> clipLengths = new Dictionary<string, float>();

		public static TextWriter Out = Console.Out;
		public static int Exceptions { get; private set; }
		public static int Frame { get; private set; }
		/// <summary>The scene SceneManager.LoadScene asked for, once the frame it was asked in ended.</summary>
		public static string LoadedScene { get; private set; }
		public static string ActiveScene { get; private set; } = "";
		public static bool Quit { get; internal set; }
		public static bool Ended => LoadedScene != null || Quit;
		internal static string pendingScene;

		public static void NewScene(string name)
		{
			foreach (var go in scene) go.destroyed = true;
			scene = new List<GameObject>();
			scripts = new List<MonoBehaviour>();
			absent.Clear();
			seen.Clear();
			clipLengths.Clear();
			Exceptions = 0;
			Frame = 0;
			LoadedScene = pendingScene = null;
			ActiveScene = name;
			Quit = false;
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Microphone.Reset();
		}

		/// <summary>The scene has no object of that name.</summary>
		public static void Absent(string name) { absent.Add(name); }

		/// <summary>The art holds a new object of that name under the parent; names may repeat, as in a scene.</summary>
		public static void Child(GameObject parent, string name)
		{
			var go = new GameObject(name) { placeholder = true, hasShape = true };
			parent.transform.children.Add(go.transform);
			seen.Add(name);
		}

		/// <summary>The length of the clips on the scene object of that name.</summary>
		public static void ClipLength(string objekt, float seconds) { clipLengths[objekt] = seconds; }

		internal static float ClipLength(GameObject go) => go != null && clipLengths.TryGetValue(go.name, out var s) ? s : 1f;

		internal static GameObject Find(string name)
		{
			foreach (var go in scene)
				if (go.name == name && !go.destroyed)
					if (go.activeInHierarchy) return go;
			if (absent.Contains(name) || seen.Contains(name)) return null;
			seen.Add(name);
			return new GameObject(name) { placeholder = true, hasShape = true };
		}

		internal static void Log(string line) { Out.WriteLine(line); }

		/// <summary>Calls a script's message or handler as Unity does: an exception is printed and counted.</summary>
		public static object Call(MonoBehaviour mb, string what, Func<object> f)
		{
			try { return f(); }
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Exceptions++;
				Log($"{e.GetType().Name}: {e.Message} ({mb.GetType().Name}.{what})\n{e.StackTrace}");
				return null;
			}
		}

		static void Message(MonoBehaviour mb, string name)
		{
			var m = mb.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) Call(mb, name, () => m.Invoke(mb, null));
		}

		/// <summary>One frame: Awake, Start, OnGUI's input events, Update, coroutines, invokes, animations, then OnGUI's repaint.</summary>
		public static void RunFrame()
		{
			if (Ended) return;
			if (Frame > 0) Time.Advance();
			Frame++;
			var zdaj = scripts.ToArray();
			foreach (var mb in zdaj)
				if (!mb.awoken) { mb.awoken = true; Message(mb, "Awake"); }
			foreach (var mb in zdaj)
				if (!mb.started && mb.Live) { mb.started = true; Message(mb, "Start"); }
			GUI.RunEvents(zdaj);
			foreach (var mb in zdaj)
				if (mb.started && mb.Live) Message(mb, "Update");
			foreach (var mb in zdaj) mb.RunCoroutines();
			foreach (var mb in zdaj) mb.RunInvokes();
			foreach (var go in scene.ToArray())
				foreach (var c in go.Components)
					if (c is Animation a) a.Advance(Time.deltaTime);
			AudioSource.AdvanceAll(Time.deltaTime);
			GUI.RunPasses(zdaj);
			Input.EndFrame();
			if (pendingScene != null)
			{
				foreach (var go in scene) go.destroyed = true;
				scene.Clear();
				scripts.Clear();
				LoadedScene = ActiveScene = pendingScene;
				Log("Scene loaded: " + pendingScene);
			}
		}

		public static void RunSeconds(float seconds)
		{
			int n = Math.Max(1, (int)Math.Round(seconds / korak));
			for (int i = 0; i < n && !Ended; i++) RunFrame();
		}

		internal static void Quitting() { Quit = true; Log("Application.Quit"); }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		readonly List<IEnumerator> coroutines = new List<IEnumerator>();
		readonly Dictionary<IEnumerator, float> cakaDo = new Dictionary<IEnumerator, float>();
		readonly Dictionary<IEnumerator, int> odFrame = new Dictionary<IEnumerator, int>();
		readonly List<Invoke> invokes = new List<Invoke>();

		class Invoke { public string method; public float due, rate; }

		internal bool Live => !destroyed && gameObject && gameObject.activeInHierarchy && enabled;

		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (Korak(routine)) { coroutines.Add(routine); odFrame[routine] = Player.Frame; }
			return new Coroutine();
		}

		/// <summary>Runs the routine up to its next yield; false once it has ended.</summary>
		bool Korak(IEnumerator routine)
		{
			bool naprej = (bool)(Player.Call(this, "coroutine", () => routine.MoveNext()) ?? false);
			if (naprej && routine.Current is WaitForSeconds w) cakaDo[routine] = Time.time + w.seconds;
			return naprej;
		}

		internal void RunCoroutines()
		{
			foreach (var r in coroutines.ToArray())
			{
				if (!Live) return;
				if (odFrame[r] == Player.Frame) continue;
				if (cakaDo.TryGetValue(r, out var t)) { if (Time.time < t) continue; cakaDo.Remove(r); }
				if (!Korak(r)) coroutines.Remove(r);
			}
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invoke { method = methodName, due = Time.time + time, rate = repeatRate });
		}

		internal void RunInvokes()
		{
			foreach (var inv in invokes.ToArray())
			{
				// A delay of 0 is due in the frame of the call, after Start.
				if (!Live || Time.time < inv.due) continue;
				var m = GetType().GetMethod(inv.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (m == null) { Debug.LogError($"Trying to Invoke method: {GetType().Name}.{inv.method} couldn't be called."); invokes.Remove(inv); continue; }
				Player.Call(this, inv.method, () => m.Invoke(this, null));
				if (inv.rate > 0) inv.due += inv.rate; else invokes.Remove(inv);
			}
		}
	}

	public sealed class Coroutine { }
	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Time
	{
		public static float deltaTime => Player.korak * timeScale;
		public static float time { get; private set; }
		public static float fixedTime => time;
		public static float timeScale { get; set; } = 1f;
		internal static void Reset() { time = 0; timeScale = 1f; }
		internal static void Advance() { time += deltaTime; }
	}

	public class Debug
	{
		public static void Log(object message) => Player.Log(message?.ToString() ?? "Null");
		public static void LogWarning(object message) => Player.Log("Warning: " + message);
		public static void LogError(object message) => Player.Log("Error: " + message);
	}

	public class Application
	{
		public static void Quit() => Player.Quitting();
	}

	public sealed class Screen
	{
		public static int width => 1280;
		public static int height => 800;
	}
}

namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
		/// <summary>The scene is swapped at the end of the frame, as Unity does.</summary>
		public static void LoadScene(string sceneName) { Player.pendingScene = sceneName; }
	}
}
