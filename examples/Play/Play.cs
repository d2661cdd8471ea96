// The host's part, as Unity plays it: puts the named scripts on the moving camera "kam0Mov" of one
// scene, fills their empty art fields with blank placeholders, runs frames and plays what the user
// does. Usage: Play SCRIPT[,SCRIPT...] [ACTION ...]; see README.md for the actions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Drives one run from the command line: picks the script types, builds the scene, fills the
/// scripts' empty fields, then takes the remaining arguments as a queue of actions that each
/// consume their own arguments, and ends with a text report.
/// </summary>
public static class Play
{
	/// <summary>
	/// Public instance members only; used for script fields in Inspektor and set, and for handlers
	/// in call.
	/// </summary>
	const BindingFlags javno = BindingFlags.Public | BindingFlags.Instance;
	static readonly CultureInfo ci = CultureInfo.InvariantCulture;

	public static int Main(string[] args) => Run(args, Console.Out);

	/// <summary>
	/// A usage or input error; Run prints its message and returns exit code 2, while other
	/// exceptions pass out of Run.
	/// </summary>
	sealed class NapakaUkaza : Exception { public NapakaUkaza(string m) : base(m) { } }

	public static int Run(string[] args, TextWriter izhod)
	{
		Player.Out = izhod;
		try
		{
			if (args.Length == 0) throw new NapakaUkaza("Usage: Play SCRIPT[,SCRIPT...] [ACTION ...]");
			// Every name is resolved before the scene exists, so one unknown script stops the run
			// with nothing built.
			var tipi = args[0].Split(',').Select(Skripta).ToList();
			Player.NewScene("Play");
			// Applies every "absent NAME" pair before globalne is reset and the camera is looked
			// up. The same pairs stay in the action queue and reach Player.Absent again when
			// Akcija meets them.
			for (int i = 1; i + 1 < args.Length; i++)
				if (args[i] == "absent") Player.Absent(args[i + 1]);
			Ponastavi();
			// Uses the scene's kam0Mov if globalne finds one by name, otherwise creates an object
			// of that name to hold the scripts.
			var kamera = globalne.kam0Mov ?? new GameObject("kam0Mov");
			// Scripts are added in command-line order, and set and call later take the first
			// script that matches, so that order decides ties.
			var skripte = tipi.Select(t => (MonoBehaviour)kamera.AddComponent(t)).ToList();
			foreach (var s in skripte) Inspektor(s);
			var akcije = new Queue<string>(args.Skip(1));
			while (akcije.Count > 0 && !Player.Ended) Akcija(akcije, skripte);
			// A run whose actions ran no frame still gets one, so the report has a repaint pass to
			// list.
			if (Player.Frame == 0) Player.RunFrame();
			Porocilo(izhod);
			return 0;
		}
		catch (NapakaUkaza e)
		{
			izhod.WriteLine(e.Message);
			return 2;
		}
	}

	// globalne's starting values, as the first run found them.
	static Dictionary<FieldInfo, object> zacetne;

	/// <summary>Each run is a new launch of the app: globalne starts from its starting values.</summary>
	static void Ponastavi()
	{
		// Forces globalne's static initializers to run first, so the first snapshot holds their
		// values and not defaults.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(globalne).TypeHandle);
		var polja = typeof(globalne).GetFields(BindingFlags.Public | BindingFlags.Static);
		// The first run records every public static field; later runs in the same process write
		// those values back. Properties such as kam0Mov are not fields, so they are not part of
		// this.
		if (zacetne == null)
			zacetne = polja.ToDictionary(f => f, f => f.GetValue(null));
		else
			foreach (var (f, v) in zacetne) f.SetValue(null, v);
	}

	static Type Skripta(string ime)
	{
		// Matches the simple type name exactly, searching only the assembly that holds globalne.
		var t = typeof(globalne).Assembly.GetTypes().FirstOrDefault(x => x.Name == ime && typeof(MonoBehaviour).IsAssignableFrom(x));
		return t ?? throw new NapakaUkaza($"No script {ime} in src.");
	}

	/// <summary>The Inspector's part: empty public art fields get blank placeholders named after the field.</summary>
	static void Inspektor(MonoBehaviour s)
	{
		// Only null public fields are filled. A texture field named gumbHelp gets a texture named
		// "gumbHelp", and GUI.Button labels a texture button with its name, so "click gumbHelp"
		// can find that button.
		foreach (var f in s.GetType().GetFields(javno))
		{
			if (f.GetValue(s) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(s, GameObject.Find(f.Name));
			else if (f.FieldType == typeof(Texture) || f.FieldType == typeof(GUISkin) || f.FieldType == typeof(Material))
			{
				var o = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				o.name = f.Name;
				f.SetValue(s, o);
			}
		}
	}

	static string Vzemi(Queue<string> q, string akcija) =>
		q.Count > 0 ? q.Dequeue() : throw new NapakaUkaza($"Action {akcija} needs more arguments.");

	static float Stevilo(Queue<string> q, string akcija)
	{
		var s = Vzemi(q, akcija);
		// Invariant culture with NumberStyles.Float: "0.5" parses, but "0,5" is rejected because
		// thousands separators are not allowed.
		return float.TryParse(s, NumberStyles.Float, ci, out var v) ? v : throw new NapakaUkaza($"Action {akcija}: {s} is not a number.");
	}

	static GameObject Objekt(string ime) => GameObject.Find(ime) ?? throw new NapakaUkaza($"The scene has no object {ime}.");

	/// <summary>
	/// Actions that read drawn widgets or start from input call this first, so they never act
	/// before the first frame.
	/// </summary>
	static void PrviFrame() { if (Player.Frame == 0) Player.RunFrame(); }

	static void Akcija(Queue<string> q, List<MonoBehaviour> skripte)
	{
		var a = q.Dequeue();
		switch (a)
		{
			case "set": Nastavi(Vzemi(q, a), Vzemi(q, a), skripte); break;
			// C# evaluates arguments left to right, so the three numbers are taken in X, Y, Z
			// order.
			case "place": { var o = Objekt(Vzemi(q, a)); o.transform.position = new Vector3(Stevilo(q, a), Stevilo(q, a), Stevilo(q, a)); break; }
			case "scale": { var o = Objekt(Vzemi(q, a)); o.transform.localScale = new Vector3(Stevilo(q, a), Stevilo(q, a), Stevilo(q, a)); break; }
			case "child": Player.Child(Objekt(Vzemi(q, a)), Vzemi(q, a)); break;
			case "clip": Player.ClipLength(Vzemi(q, a), Stevilo(q, a)); break;
			case "absent": Player.Absent(Vzemi(q, a)); break;
			case "primitive": GameObject.CreatePrimitive(PrimitiveType.Sphere).name = Vzemi(q, a); break;
			case "wait": Player.RunSeconds(Stevilo(q, a)); break;
			// A typed "\n" (backslash, n) becomes a real newline, so multi-line button labels can
			// be matched.
			case "click": Klik(Vzemi(q, a).Replace("\\n", "\n")); break;
			case "call": Poklici(Vzemi(q, a), skripte); break;
			// The index is truncated: "1.9" selects slider 1.
			case "slide": Drsnik((int)Stevilo(q, a), Stevilo(q, a)); break;
			case "drag": Vleci(q, a); break;
			case "pinch": Stisni(Stevilo(q, a), (int)Stevilo(q, a)); break;
			case "key":
				{
					var k = Vzemi(q, a);
					// Numeric strings also parse: "27" gives KeyCode.Escape.
					if (!Enum.TryParse<KeyCode>(k, out var koda)) throw new NapakaUkaza($"No key {k}.");
					PrviFrame();
					// The key stays set for exactly the next frame; Input.EndFrame resets it to
					// None.
					Input.SetKey(koda);
					Player.RunFrame();
					break;
				}
			case "tap": Tapni(Vzemi(q, a)); break;
			case "mic":
				{
					var f = Vzemi(q, a);
					if (!File.Exists(f)) throw new NapakaUkaza($"No file {f}.");
					Microphone.File = f;
					break;
				}
			case "sound":
				{
					var f = Vzemi(q, a);
					if (!File.Exists(f)) throw new NapakaUkaza($"No file {f}.");
					var vir = globalne.kam0Mov.GetComponent<AudioSource>() ?? globalne.kam0Mov.AddComponent<AudioSource>();
					// Setting clip stops the source, and Play then starts the mono mix from sample
					// 0.
					vir.clip = AudioClip.FromWav(f, Path.GetFileNameWithoutExtension(f));
					vir.Play();
					break;
				}
			case "show": foreach (var ime in Vzemi(q, a).Split(',')) Pokazi(ime); break;
			default: throw new NapakaUkaza($"Unknown action {a}.");
		}
	}

	/// <summary>
	/// "name" targets a public static field of globalne; "Script.name" targets a public field on
	/// the first added script of that type, split at the first dot.
	/// </summary>
	static void Nastavi(string kaj, string vrednost, List<MonoBehaviour> skripte)
	{
		object cilj = null;
		FieldInfo f;
		int pika = kaj.IndexOf('.');
		if (pika < 0) f = typeof(globalne).GetField(kaj, BindingFlags.Public | BindingFlags.Static);
		else
		{
			cilj = skripte.FirstOrDefault(s => s.GetType().Name == kaj.Substring(0, pika));
			f = cilj?.GetType().GetField(kaj.Substring(pika + 1), javno);
		}
		if (f == null) throw new NapakaUkaza($"No field {kaj}.");
		object v;
		var t = f.FieldType;
		try
		{
			// GameObject fields get the scene object of that name. Other engine objects get a new
			// instance named by the value. Enums parse by name. Everything else converts with the
			// invariant culture, e.g. "set stranicaGumba 80" gives 80f.
			if (t == typeof(GameObject)) v = GameObject.Find(vrednost);
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t)) { var o = (UnityEngine.Object)Activator.CreateInstance(t); o.name = vrednost; v = o; }
			else if (t.IsEnum) v = Enum.Parse(t, vrednost);
			else v = Convert.ChangeType(vrednost, t, ci);
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is MissingMethodException)
		{
			// MissingMethodException comes from Activator when the type has no parameterless
			// constructor.
			throw new NapakaUkaza($"Field {kaj}: {vrednost} is not a {t.Name}.");
		}
		// cilj is null for globalne, which is what a static field needs.
		f.SetValue(cilj, v);
	}

	/// <summary>
	/// GUI points count y down from the top, screen points count y up: with Screen.height 768, GUI
	/// y 100 becomes screen y 668.
	/// </summary>
	static Vector3 Zaslon(Vector2 gui) => new Vector3(gui.x, Screen.height - gui.y, 0);

	static void Klik(string ime)
	{
		PrviFrame();
		// Matches the first button of the last repaint pass whose label equals the name exactly.
		var g = GUI.LastDrawn.FirstOrDefault(d => d.kind == "button" && d.label == ime)
			?? throw new NapakaUkaza($"No button {ime.Replace("\n", "\\n")} on screen.");
		Pritisni(g.rect.center);
	}

	/// <summary>The left button goes down at a GUI point for one frame, then up.</summary>
	static void Pritisni(Vector2 gui)
	{
		// The first call moves the mouse and the second adds a zero move at the same point, so the
		// press frame reports no Mouse X/Y axis motion.
		Input.SetMouse(Zaslon(gui), false);
		Input.SetMouse(Zaslon(gui), true);
		// GUI.Button reports a click only for a MouseDown whose GUI point lies inside its rect;
		// the rect's centre always does.
		GUI.QueueMouse(EventType.MouseDown, gui);
		Player.RunFrame();
		// The button is released without a MouseUp event and without running another frame.
		Input.SetMouse(Zaslon(gui), false);
	}

	static void Poklici(string ime, List<MonoBehaviour> skripte)
	{
		PrviFrame();
		// The first script with a public parameterless method of that name handles it; the error
		// lists every script type in use.
		var s = skripte.FirstOrDefault(x => x.GetType().GetMethod(ime, javno, null, Type.EmptyTypes, null) != null)
			?? throw new NapakaUkaza($"No public handler {ime}() on {string.Join(",", skripte.Select(x => x.GetType().Name))}.");
		var m = s.GetType().GetMethod(ime, javno, null, Type.EmptyTypes, null);
		// Invoked through Player.Call, as GUI.Pass invokes OnGUI.
		Player.Call(s, ime, () => m.Invoke(s, null));
		Player.RunFrame();
	}

	static void Drsnik(int n, float vrednost)
	{
		PrviFrame();
		// Sliders are numbered in drawn order, the same count HorizontalSlider keeps in each pass,
		// so n matches its index there.
		var drsniki = GUI.LastDrawn.Where(d => d.kind == "slider").ToList();
		if (n < 0 || n >= drsniki.Count) throw new NapakaUkaza($"No slider {n} on screen ({drsniki.Count} drawn).");
		var gui = drsniki[n].rect.center;
		Input.SetMouse(Zaslon(gui), false);
		Input.SetMouse(Zaslon(gui), true);
		// In the next MouseDrag pass, slider n takes the value clamped to its range: with a range
		// of 0 to 1, a value of 5 becomes 1.
		GUI.QueueSlide(n, vrednost, gui);
		Player.RunFrame();
		Input.SetMouse(Zaslon(gui), false);
	}

	// drag DX DY FRAMES [X Y]: from screen point X Y (y up; the screen's centre if left out).
	static void Vleci(Queue<string> q, string a)
	{
		float dx = Stevilo(q, a), dy = Stevilo(q, a);
		// At least one frame: "drag 100 0 4" moves 25 px per frame over four frames after the
		// press frame, and 0 frames counts as 1.
		int n = Math.Max(1, (int)Stevilo(q, a));
		var zacetek = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		// The start point is read only if a number follows; an action name never parses, so the
		// next action is left in the queue.
		if (q.Count >= 2 && float.TryParse(q.Peek(), NumberStyles.Float, ci, out _)) zacetek = new Vector3(Stevilo(q, a), Stevilo(q, a), 0);
		PrviFrame();
		Input.SetMouse(zacetek, false);
		Input.SetMouse(zacetek, true);
		GUI.QueueMouse(EventType.MouseDown, new Vector2(zacetek.x, Screen.height - zacetek.y));
		Player.RunFrame();
		var p = zacetek;
		for (int i = 0; i < n && !Player.Ended; i++)
		{
			// Each step is a mouse move of dx/n, so GetAxis("Mouse X") reads dx/n × 0.1 that
			// frame.
			p = new Vector3(p.x + dx / n, p.y + dy / n, 0);
			Input.SetMouse(p, true);
			GUI.QueueMouse(EventType.MouseDrag, new Vector2(p.x, Screen.height - p.y));
			Player.RunFrame();
		}
		Input.SetMouse(p, false);
	}

	// pinch PIXELS FRAMES: two touches move apart (or together, with negative PIXELS).
	static void Stisni(float piksli, int n)
	{
		n = Math.Max(1, n);
		PrviFrame();
		// The touches start 100 px either side of the centre and each moves korak per frame. For
		// "pinch 200 4" korak is 25, and the gap between the touches grows from 200 to 400 px, by
		// PIXELS in total.
		float sx = Screen.width / 2f, sy = Screen.height / 2f, razmik = 100, korak = piksli / 2 / n;
		for (int i = 0; i < n && !Player.Ended; i++)
		{
			razmik += korak;
			Input.SetTouches(
				Input.MakeTouch(new Vector2(sx - razmik, sy), new Vector2(-korak, 0), TouchPhase.Moved),
				Input.MakeTouch(new Vector2(sx + razmik, sy), new Vector2(korak, 0), TouchPhase.Moved));
			Player.RunFrame();
		}
		// With no touches set, touchCount is 0 again.
		Input.SetTouches();
	}

	static void Tapni(string ime)
	{
		PrviFrame();
		var o = Objekt(ime);
		var kam = globalne.kam0Mov.GetComponent<Camera>();
		var z = kam.WorldToScreenPoint(o.transform.position);
		// A point with z of 0 or less is not in front of the camera, so there is no screen point
		// to tap.
		if (z.z <= 0) throw new NapakaUkaza($"{ime} is behind the camera kam0Mov.");
		Pritisni(new Vector2(z.x, Screen.height - z.y));
	}

	/// <summary>show: a line for each scene object of that name, with what it has of what the screen shows.</summary>
	static void Pokazi(string ime)
	{
		var objekti = Resources.FindObjectsOfTypeAll(typeof(GameObject)).Cast<GameObject>().Where(o => o.name == ime).ToList();
		if (objekti.Count == 0) Player.Out.WriteLine($"show {ime}: not in the scene");
		foreach (var o in objekti)
		{
			var t = o.transform;
			var vrstica = $"show {ime}: active {o.activeSelf}, position {t.position}, rotation {t.eulerAngles}, scale {t.localScale}";
			// Animation clips are listed through its enumerator, which on a placeholder yields
			// only the clips asked for or played.
			foreach (var c in o.GetComponents<Component>())
				vrstica += c switch
				{
					Renderer r => $", renderer {r.enabled} material {r.material?.name ?? "-"}"
						+ (r is SkinnedMeshRenderer m ? string.Concat(m.BlendShapeWeights.Select(u => $", blend shape {u.Key} = {u.Value:0.###}")) : ""),
					Halo h => $", halo {h.enabled}",
					ParticleSystem p => $", emission {p.emission.enabled}",
					Animation an => string.Concat(an.Cast<AnimationState>().Select(k => $", clip \"{k.name}\" time {k.time:0.###} speed {k.speed:0.###} {(k.enabled ? "playing" : "stopped")}")),
					_ => ""
				};
			Player.Out.WriteLine(vrstica);
		}
	}

	static void Porocilo(TextWriter o)
	{
		o.WriteLine($"== scene: {Player.ActiveScene}");
		var k = globalne.kam0Mov;
		// Tests for a true null reference instead of the object's own equality or truth test.
		if (!ReferenceEquals(k, null))
			o.WriteLine($"kam0Mov: position {k.transform.position} rotation {k.transform.rotation.eulerAngles} fieldOfView {k.GetComponent<Camera>()?.fieldOfView.ToString("0.##", ci) ?? "-"}");
		o.WriteLine($"globalne: ZgornjiLevelIme {globalne.ZgornjiLevelIme}, naslednjaScenaIme {globalne.naslednjaScenaIme}, semVstartFile {globalne.semVstartFile}, centerTrenutni {(globalne.centerTrenutni ? globalne.centerTrenutni.name : "-")}, actCamPotuje {globalne.actCamPotuje}, kazemHelp {globalne.kazemHelp}");
		o.WriteLine($"pinchzoomDist: {globalne.pinchzoomDist.ToString("0.##", ci)}");
		// Newlines are escaped so each widget stays on one report line.
		foreach (var d in GUI.LastDrawn) o.WriteLine(d.ToString().Replace("\n", "\\n"));
		var h = globalne.helpVsebTren ?? "";
		// Cut to 70 characters first, then newlines become spaces.
		o.WriteLine("helpVsebTren: " + (h.Length > 70 ? h.Substring(0, 70) + "..." : h).Replace("\n", " "));
		o.WriteLine($"frames: {Player.Frame}, time: {Time.time.ToString("0.##", ci)} s, exceptions: {Player.Exceptions}");
	}
}
