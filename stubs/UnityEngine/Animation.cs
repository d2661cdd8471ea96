// Stand-in for the Unity engine (not Unity itself): legacy Animation playback over placeholder clips.
// A clip of any asked name exists on a placeholder; it lasts 1 s unless the host sets its length.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 5 }

	public sealed class AnimationState : TrackedReference
	{
		public string name { get; internal set; }
		public float length { get; internal set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public bool enabled { get; set; }
		public WrapMode wrapMode { get; set; }
		public float normalizedTime { get => length > 0 ? time / length : 0; set => time = value * length; }
	}

	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();
		readonly Queue<AnimationState> queued = new Queue<AnimationState>();
		WrapMode wrap;

		public const string privzetiClip = "Take 001";

		public WrapMode wrapMode { get => wrap; set { wrap = value; foreach (var s in States) s.wrapMode = value; } }

		List<AnimationState> States
		{
			get { if (states.Count == 0) Stanje(privzetiClip); return states; }
		}

		AnimationState Stanje(string name)
		{
			var s = states.FirstOrDefault(x => x.name == name);
			if (s == null)
			{
				s = new AnimationState { name = name, length = Player.ClipLength(gameObject), wrapMode = wrap };
				states.Add(s);
			}
			return s;
		}

		public AnimationState this[string name] => Stanje(name);
		public bool isPlaying => states.Any(s => s.enabled);
		public int GetClipCount() => States.Count;

		public bool Play() => Play(States[0].name);

		/// <summary>Plays the clip from where it is; other clips stop. A playing clip is not rewound.</summary>
		public bool Play(string animation)
		{
			var s = Stanje(animation);
			foreach (var o in states)
				if (o != s && o.enabled) { o.enabled = false; o.time = 0; }
			s.enabled = true;
			return true;
		}

		public AnimationState PlayQueued(string animation, QueueMode queue)
		{
			var s = Stanje(animation);
			if (queue == QueueMode.PlayNow || !isPlaying) Play(animation);
			else queued.Enqueue(s);
			return s;
		}

		public void Stop() { foreach (var s in states) { s.enabled = false; s.time = 0; } queued.Clear(); }

		public void Stop(string name) { var s = Stanje(name); s.enabled = false; s.time = 0; }

		internal void Advance(float dt)
		{
			foreach (var s in states.ToArray())
			{
				if (!s.enabled) continue;
				s.time += dt * s.speed;
				switch (s.wrapMode)
				{
					case WrapMode.Loop:
						if (s.length > 0) { s.time %= s.length; if (s.time < 0) s.time += s.length; }
						break;
					case WrapMode.ClampForever:
						s.time = Mathf.Clamp(s.time, 0, s.length);
						break;
					default:
						// Once: at its end the clip stops and rewinds.
						if (s.time >= s.length || s.time < 0) { s.enabled = false; s.time = 0; }
						break;
				}
			}
			if (!isPlaying && queued.Count > 0) Play(queued.Dequeue().name);
		}

		/// <summary>A placeholder lists only the clips asked for or played, as the art holds none of its own.</summary>
		public IEnumerator GetEnumerator() => (gameObject.placeholder ? states : States).ToList().GetEnumerator();
	}
}
