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

		internal float[] samples;
		internal PCMReaderCallback reader;
		internal PCMSetPositionCallback setPosition;
		public int frequency { get; private set; }
		public int samplesCount => samples?.Length ?? 0;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream, PCMReaderCallback pcmreadercallback, PCMSetPositionCallback pcmsetpositioncallback) =>
			new AudioClip { name = name, frequency = frequency, samples = stream ? null : new float[lengthSamples], reader = pcmreadercallback, setPosition = pcmsetpositioncallback };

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
			return new AudioClip { name = name, frequency = sp.WaveFormat.SampleRate, samples = vsi.ToArray() };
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
			Beri(0);
		}

		public void Stop() { isPlaying = false; }

		internal static void AdvanceAll(float dt)
		{
			foreach (var a in vsi.ToArray())
			{
				if (a.destroyed || !a.gameObject || a.gameObject.destroyed) { vsi.Remove(a); continue; }
				if (a.isPlaying) a.Advance(dt);
			}
		}

		void Advance(float dt)
		{
			pozicija += dt * clipPolje.frequency;
			if (clipPolje.samples != null && pozicija >= clipPolje.samples.Length)
			{
				if (loop) pozicija %= clipPolje.samples.Length;
				else { isPlaying = false; pozicija = 0; }
			}
			Beri((int)pozicija);
		}

		// A streamed clip is read ahead in blocks of 4096 samples through its callback.
		void Beri(int do_)
		{
			if (clipPolje.samples != null || clipPolje.reader == null) return;
			while (tok.Count < do_ + 8192)
			{
				var blok = new float[4096];
				clipPolje.reader(blok);
				tok.AddRange(blok);
			}
		}

		/// <summary>The magnitude spectrum of the 2 × samples.Length samples that end at the play position,
		/// under the window; zeros when nothing plays.</summary>
		public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			Array.Clear(samples, 0, samples.Length);
			if (!isPlaying || clipPolje == null) return;
			int n = samples.Length * 2, konec = (int)pozicija;
			var x = new double[n];
			for (int i = 0; i < n; i++)
			{
				int j = konec - n + i;
				x[i] = j < 0 ? 0 : clipPolje.samples != null ? (j < clipPolje.samples.Length ? clipPolje.samples[j] : 0) : (j < tok.Count ? tok[j] : 0);
			}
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

	/// <summary>One microphone while the host gives a WAV file for it to hear; none otherwise.</summary>
	public sealed class Microphone
	{
		static string datoteka;
		static bool snema;
		static int frekvenca;

		public static string File { get => datoteka; set { datoteka = value; frekvenca = value == null ? 0 : AudioClip.FromWav(value, "").frequency; } }

		internal static void Reset() { datoteka = null; snema = false; frekvenca = 0; }

		public static string[] devices => datoteka == null ? new string[0] : new[] { "Microphone" };

		public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq) { minFreq = maxFreq = frekvenca; }

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			if (datoteka == null) return null;
			snema = true;
			return AudioClip.FromWav(datoteka, "Microphone");
		}

		public static bool IsRecording(string deviceName) => snema;

		public static void End(string deviceName) { snema = false; }
	}
}
