// Stand-in for the Unity engine (not Unity itself): immediate-mode GUI, its events and the input
// devices. The host queues what the user does; OnGUI runs a pass for each event, then a repaint pass.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, Repaint = 7, Layout = 8, Used = 12 }

	public sealed class Event
	{
		public static Event current { get; internal set; }
		public EventType type { get; internal set; } = EventType.Repaint;
		public Vector2 mousePosition { get; internal set; }
		public bool isMouse => type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseDrag;
		public void Use() { type = EventType.Used; }
	}

	/// <summary>One widget of the last repaint pass: what Play reports and where it clicks.</summary>
	public sealed class Drawn
	{
		public string kind, label;
		public Rect rect;
		public float value;
		public override string ToString() => kind == "slider" ? $"slider {rect} = {value:0.###}" : $"{kind} \"{label}\" {rect}";
	}

	public class GUI
	{
		static readonly Queue<Event> events = new Queue<Event>();
		static List<Drawn> risani = new List<Drawn>();
		static int sliderStevec;
		static (int n, float value)? premik;

		public static GUISkin skin { get; set; }
		public static Color contentColor { get; set; } = Color.white;

		/// <summary>The widgets of the last repaint pass, in the order they were drawn.</summary>
		public static IReadOnlyList<Drawn> LastDrawn { get; private set; } = new List<Drawn>();

		internal static void Reset()
		{
			events.Clear();
			risani = new List<Drawn>();
			LastDrawn = risani;
			premik = null;
			skin = null;
			contentColor = Color.white;
			Event.current = null;
		}

		/// <summary>A mouse event at a GUI point (y down from the top), for the next frame's OnGUI.</summary>
		public static void QueueMouse(EventType type, Vector2 guiPoint) { events.Enqueue(new Event { type = type, mousePosition = guiPoint }); }

		/// <summary>The user moves the n-th slider drawn to value, in the next frame's OnGUI.</summary>
		public static void QueueSlide(int n, float value, Vector2 guiPoint) { premik = (n, value); events.Enqueue(new Event { type = EventType.MouseDrag, mousePosition = guiPoint }); }

		/// <summary>The input events come in before the frame's Update, as the player takes them between frames.</summary>
		internal static void RunEvents(MonoBehaviour[] scripts)
		{
			while (events.Count > 0)
			{
				Pass(scripts, events.Dequeue());
				premik = null;
			}
		}

		/// <summary>The repaint pass, once at the end of the frame, after all other events.</summary>
		internal static void RunPasses(MonoBehaviour[] scripts)
		{
			RunEvents(scripts);
			risani = new List<Drawn>();
			Pass(scripts, new Event { type = EventType.Repaint, mousePosition = Input.guiMouse });
			LastDrawn = risani;
		}

		static void Pass(MonoBehaviour[] scripts, Event e)
		{
			sliderStevec = 0;
			foreach (var mb in scripts)
			{
				if (!mb.started || !mb.Live) continue;
				var m = mb.GetType().GetMethod("OnGUI", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				if (m == null) continue;
				Event.current = e;
				Player.Call(mb, "OnGUI", () => m.Invoke(mb, null));
			}
			Event.current = null;
		}

		static void Risi(string kind, string label, Rect r, float value = 0)
		{
			if (Event.current != null && Event.current.type == EventType.Repaint)
				risani.Add(new Drawn { kind = kind, label = label, rect = r, value = value });
		}

		static bool Klik(Rect r)
		{
			var e = Event.current;
			if (e == null || e.type != EventType.MouseDown || !r.Contains(e.mousePosition)) return false;
			e.Use();
			return true;
		}

		public static bool Button(Rect position, Texture image) { Risi("button", image?.name ?? "", position); return Klik(position); }
		public static bool Button(Rect position, string text) { Risi("button", text, position); return Klik(position); }

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			int n = sliderStevec++;
			if (premik.HasValue && premik.Value.n == n && Event.current != null && Event.current.type == EventType.MouseDrag)
			{
				value = Mathf.Clamp(premik.Value.value, System.Math.Min(leftValue, rightValue), System.Math.Max(leftValue, rightValue));
				Event.current.Use();
			}
			Risi("slider", "", position, value);
			return value;
		}

		public static void DrawTexture(Rect position, Texture image) { Risi("texture", image?.name ?? "", position); }
		public static void Label(Rect position, string text) { Risi("label", text, position); }
		public static void Box(Rect position, string text) { Risi("box", text, position); }
	}

	public enum KeyCode { None = 0, Escape = 27 }
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public sealed class Input
	{
		static Vector2 premikMiske;
		static bool gumb;
		static KeyCode tipka;
		static Touch[] dotiki = new Touch[0];

		public static Vector3 mousePosition { get; private set; }
		internal static Vector2 guiMouse => new Vector2(mousePosition.x, Screen.height - mousePosition.y);
		public static int touchCount => dotiki.Length;
		public static Touch GetTouch(int index) => dotiki[index];
		public static bool GetMouseButton(int button) => button == 0 && gumb;
		public static bool GetKeyDown(KeyCode key) => key == tipka;

		/// <summary>"Mouse X"/"Mouse Y": the mouse's move this frame in pixels times 0.1, as Unity's default axes.</summary>
		public static float GetAxis(string axisName) => axisName == "Mouse X" ? premikMiske.x * 0.1f : axisName == "Mouse Y" ? premikMiske.y * 0.1f : 0f;

		internal static void Reset()
		{
			mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
			premikMiske = default;
			gumb = false;
			tipka = KeyCode.None;
			dotiki = new Touch[0];
		}

		internal static void EndFrame()
		{
			premikMiske = default;
			tipka = KeyCode.None;
			for (int i = 0; i < dotiki.Length; i++) dotiki[i].deltaPosition = default;
		}

		/// <summary>For this frame: the left button held or not, the mouse at a screen point (y up).</summary>
		public static void SetMouse(Vector3 screenPoint, bool held)
		{
			premikMiske = new Vector2(screenPoint.x - mousePosition.x, screenPoint.y - mousePosition.y);
			mousePosition = screenPoint;
			gumb = held;
		}

		public static void SetKey(KeyCode key) { tipka = key; }

		public static void SetTouches(params Touch[] touches) { dotiki = touches; }

		public static Touch MakeTouch(Vector2 position, Vector2 delta, TouchPhase phase) => new Touch { position = position, deltaPosition = delta, phase = phase };
	}
}
