// Stand-in for the Unity engine's audio (not Unity itself): a device stand-in. There is no sound card
// or microphone here: the microphone hears a WAV file the host names, clips play with game time, a
// streamed clip is read through its PCMReaderCallback, and GetSpectrumData computes the real
// magnitude spectrum (FftSharp) of the samples at the play position. NAudio.Core reads the WAV files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using NAudio.Wave;

namespace UnityEngine
{
	public enum FFTWindow { Rectangular = 0, Triangle = 1, Hamming = 2, Hanning = 3, Blackman = 4, BlackmanHarris = 5 }

	public sealed class AudioClip : Object
	{
		public delegate void PCMReaderCallback(float[] data);
		public delegate void PCMSetPositionCallback(int position);

		// A streamed clip has no samples: it is read through its callback as it plays.
		internal float[] samples;
		internal int dolzina;
		internal PCMReaderCallback reader;
		internal PCMSetPositionCallback setPosition;
		public int frequency { get; private set; }

		/// <summary>A clip of lengthSamples; one not streamed is filled through its callback at once.</summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream, PCMReaderCallback pcmreadercallback, PCMSetPositionCallback pcmsetpositioncallback)
		{
			var c = new AudioClip { name = name, frequency = frequency, dolzina = lengthSamples, reader = pcmreadercallback, setPosition = pcmsetpositioncallback };
			if (!stream) { c.samples = new float[lengthSamples]; pcmreadercallback?.Invoke(c.samples); }
			return c;
		}

		internal static AudioClip Polna(string name, float[] samples, int frequency) =>
			new AudioClip { name = name, frequency = frequency, samples = samples, dolzina = samples.Length };

		/// <summary>A clip of the mono mix of a WAV file.</summary>
		public static AudioClip FromWav(string path, string name)
		{
			using var wav = new WaveFileReader(path);
			var sp = wav.ToSampleProvider();
			int ch = sp.WaveFormat.Channels;
			var vsi = new List<float>();
			var buf = new float[4096 * ch];
			int n;
			while ((n = sp.Read(buf.AsSpan())) > 0)
				for (int i = 0; i + ch <= n; i += ch)
				{
					float s = 0;
					for (int c = 0; c < ch; c++) s += buf[i + c];
					vsi.Add(s / ch);
				}
			return Polna(name, vsi.ToArray(), sp.WaveFormat.SampleRate);
		}

		/// <summary>The clip at a point between samples (linear), 0 outside it.</summary>
		internal static float Med(Func<long, float> vzorec, double j)
		{
			if (j < 0) return 0;
			long i = (long)j;
			float f = (float)(j - i);
			return vzorec(i) * (1 - f) + vzorec(i + 1) * f;
		}
	}

	public sealed class AudioSettings
	{
		public static int outputSampleRate => 44100;
	}

	public sealed class AudioSource : Behaviour
	{
		static readonly List<AudioSource> vsi = new List<AudioSource>();
		AudioClip clipPolje;
		// Clip samples played since Play.
		double pozicija;
		// What a streamed clip has handed out so far, from its callback.
		readonly List<float> tok = new List<float>();

		public AudioClip clip { get => clipPolje; set { clipPolje = value; isPlaying = false; } }
		public bool isPlaying { get; private set; }
		public bool loop { get; set; }

		public void Play()
		{
			if (clipPolje == null) return;
			pozicija = 0;
			tok.Clear();
			clipPolje.setPosition?.Invoke(0);
			isPlaying = true;
			if (!vsi.Contains(this)) vsi.Add(this);
		}


		internal static void AdvanceAll(float dt)
		{
			foreach (var a in vsi.ToArray())
			{
				if (a.destroyed || !a.gameObject || a.gameObject.destroyed) { vsi.Remove(a); continue; }
				if (a.isPlaying) a.Advance(dt);
			}
		}

		// Plays on with game time; a clip not looped stops at its end.
		void Advance(float dt)
		{
			pozicija += dt * clipPolje.frequency;
			if (!loop && pozicija >= clipPolje.dolzina) { isPlaying = false; pozicija = 0; }
		}

		// The j-th sample played since Play; a streamed clip is read in blocks of 4096 through its callback.
		float Vzorec(long j)
		{
			var c = clipPolje;
			if (c.samples != null)
			{
				if (c.samples.Length == 0) return 0;
				if (loop) j %= c.samples.Length;
				return j < c.samples.Length ? c.samples[j] : 0;
			}
			if (c.reader == null || (!loop && j >= c.dolzina)) return 0;
			while (tok.Count <= j)
			{
				var blok = new float[4096];
				c.reader(blok);
				tok.AddRange(blok);
			}
			return tok[(int)j];
		}

		/// <summary>The magnitude spectrum of the 2 × samples.Length output samples (at
		/// AudioSettings.outputSampleRate, as Unity's) that end at the play position, under the window;
		/// zeros when nothing plays.</summary>
		public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			Array.Clear(samples, 0, samples.Length);
			if (!isPlaying || clipPolje == null) return;
			int n = samples.Length * 2;
			double korak = (double)clipPolje.frequency / AudioSettings.outputSampleRate;
			var x = new double[n];
			for (int i = 0; i < n; i++) x[i] = AudioClip.Med(Vzorec, pozicija - (n - 1 - i) * korak);
			FftSharp.IWindow okno = window switch
			{
				FFTWindow.Hamming => new FftSharp.Windows.Hamming(),
				FFTWindow.Hanning => new FftSharp.Windows.Hanning(),
				// FftSharp's Blackman window is the Blackman-Harris one.
				FFTWindow.Blackman or FFTWindow.BlackmanHarris => new FftSharp.Windows.Blackman(),
				_ => new FftSharp.Windows.Rectangular(),
			};
			okno.ApplyInPlace(x);
			var spekter = FftSharp.FFT.Forward(x);
			for (int i = 0; i < samples.Length; i++) samples[i] = (float)(spekter[i].Magnitude / n * 2);
		}
	}

	/// <summary>One microphone while the host gives a WAV file for it to hear; none otherwise. It hears
	/// the file from the moment recording starts, then silence.</summary>
	public sealed class Microphone
	{
		static string datoteka;
		static AudioClip slisi, posnetek;
		static float zacetek;
		static bool vKrogu;

		public static string File { get => datoteka; set { datoteka = value; slisi = value == null ? null : AudioClip.FromWav(value, ""); } }

		internal static void Reset() { datoteka = null; slisi = posnetek = null; }

		public static string[] devices => datoteka == null ? new string[0] : new[] { "Microphone" };

		public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq) { minFreq = maxFreq = slisi?.frequency ?? 0; }

		/// <summary>A clip of lengthSec seconds named "Microphone"; what is heard fills it as recording goes on.</summary>
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			if (datoteka == null) return null;
			if (frequency <= 0) frequency = slisi.frequency;
			posnetek = AudioClip.Polna("Microphone", new float[lengthSec * frequency], frequency);
			zacetek = Time.time;
			vKrogu = loop;
			return posnetek;
		}

		public static bool IsRecording(string deviceName) => posnetek != null;

		/// <summary>Ends recording: the clip holds what was heard since Start (a looped one wraps).</summary>
		public static void End(string deviceName)
		{
			if (posnetek == null) return;
			var s = posnetek.samples;
			long n = (long)((Time.time - zacetek) * posnetek.frequency);
			if (!vKrogu) n = Math.Min(n, s.Length);
			double korak = (double)slisi.frequency / posnetek.frequency;
			for (long i = 0; i < n && s.Length > 0; i++)
				s[i % s.Length] = AudioClip.Med(j => j < slisi.samples.Length ? slisi.samples[j] : 0, i * korak);
			posnetek = null;
		}
	}
}
