/*
 * Drives the ear and Spectrum scenes through Igra.Brez command lists, then checks scene objects
 * and the text each run returns. Ton writes a half-second sine WAV into the temp folder, and runs
 * either hand that file to the mic command or play it with the sound command. Upogib measures how
 * far one fibre row is bent, and Najbolj picks the most bent of the 50. Each pitch test then
 * asserts which row, or which Spectrum sphere, rises most and which stays near zero.
 */
using System;
using System.IO;
using System.Linq;
using NAudio.Wave;
using UnityEngine;
using Xunit;

/// <summary>Sound: the microphone and tone buttons of uhoPolzValjiFFT bend the basilar fibre rows of
/// the sound's band; Spectrum draws the bands as spheres. The microphone hears WAV files made here.</summary>
public class SoundTests
{
	/// <summary>A pure tone of half a second, 8000 samples a second (8 KB).</summary>
	static string Ton(float hz)
	{
		// CreateDirectory is a no-op when the folder exists, and the file name depends only on hz,
		// so a second call with the same frequency rewrites the same file.
		var mapa = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SoundTests")).FullName;
		var pot = Path.Combine(mapa, $"ton{hz}.wav");
		// 4000 samples at 8000 a second last 0.5 s, and the 0.5 amplitude keeps 16-bit samples
		// away from clipping. For 250 Hz, sample 8 is 0.5·sin(2π·250·8/8000) = 0.5·sin(π/2), the
		// first peak of 0.5.
		var v = Enumerable.Range(0, 4000).Select(i => 0.5f * MathF.Sin(2 * MathF.PI * hz * i / 8000)).ToArray();
		// The using declaration disposes the writer when Ton returns, so the file is closed before
		// the caller passes its path on.
		using var w = new WaveFileWriter(pot, new WaveFormat(8000, 16, 1));
		w.WriteSamples(v, 0, v.Length);
		return pot;
	}

	// How far row r (1 to 50) of basilar fibres is bent: the z angle of its joints, in degrees.
	static float Upogib(int r)
	{
		// Row r reads joint 4+(r−1)·9, so row 1 uses joint4 and row 50 uses joint445; a joint that
		// is not found makes this throw.
		float z = GameObject.Find("joint" + (4 + (r - 1) * 9)).transform.localEulerAngles.z % 360;
		// Folds the angle into −180..180 before taking its size, so 350° counts as a bend of 10°
		// rather than 350°.
		return Math.Abs(z > 180 ? z - 360 : z < -180 ? z + 360 : z);
	}

	/// <summary>
	/// OrderByDescending is stable, so on a tie the lowest row number wins.
	/// </summary>
	static int Najbolj() => Enumerable.Range(1, 50).OrderByDescending(Upogib).First();

	/// <summary>
	/// Starts recording 0.2 s in and stops it 0.5 s later; every recording run appends these steps
	/// after the scene and microphone file.
	/// </summary>
	static readonly string[] posnemi = { "wait", "0.2", "click", "gumbRec", "wait", "0.5", "click", "gumbStop" };

	[Fact]
	public void MicrophoneRecordingBendsTheRowOfItsPitch()
	{
		string nizki = Ton(250), visoki = Ton(2500);
		// After 0.45 s the 250 Hz recording must bend row 32 the most, while row 23, which the
		// 2500 Hz run bends, stays under 1°.
		Igra.Brez(new[] { "uhoPolzValjiFFT", "mic", nizki }.Concat(posnemi).Concat(new[] { "wait", "0.45" }).ToArray());
		Assert.Equal(32, Najbolj());
		Assert.True(Upogib(32) > 5 && Upogib(23) < 1, $"{Upogib(32)} {Upogib(23)}");
		// With a 1 s wait instead, row 32 must be back under 1°, and the returned text must list
		// the replay button.
		var izpis = Igra.Brez(new[] { "uhoPolzValjiFFT", "mic", nizki }.Concat(posnemi).Concat(new[] { "wait", "1" }).ToArray());
		Assert.True(Upogib(32) < 1);
		Assert.Contains("button \"gumbReplay\"", izpis);
		// Clicking gumbReplay after that wait makes row 32 the most bent again.
		Igra.Brez(new[] { "uhoPolzValjiFFT", "mic", nizki }.Concat(posnemi).Concat(new[] { "wait", "1", "click", "gumbReplay", "wait", "0.45" }).ToArray());
		Assert.Equal(32, Najbolj());
		// The 2500 Hz file swaps the roles of the two rows.
		Igra.Brez(new[] { "uhoPolzValjiFFT", "mic", visoki }.Concat(posnemi).Concat(new[] { "wait", "0.45" }).ToArray());
		Assert.Equal(23, Najbolj());
		Assert.True(Upogib(23) > 5 && Upogib(32) < 1, $"{Upogib(23)} {Upogib(32)}");
	}

	[Fact]
	public void ToneButtonBendsItsRowAndMovesTheStapes()
	{
		// No microphone file is given, so only the 500 Hz tone button drives the ear; row 29 must
		// bend most and the stapes must have left x = 0.
		Igra.Brez("uhoPolzValjiFFT", "wait", "1", "click", "gumb500Hz", "wait", "0.45");
		Assert.Equal(29, Najbolj());
		Assert.NotEqual(0f, GameObject.Find("stapesZaValje").transform.position.x);
	}

	[Fact]
	public void WithoutMicrophoneTheLabelShowsAndTonesStillPlay()
	{
		// Without a mic command the warning and label appear and no record button is listed, yet
		// the 10 kHz tone still bends row 17 the most.
		var izpis = Igra.Brez("uhoPolzValjiFFT", "click", "gumb10KHz", "wait", "0.45");
		Assert.Contains("Warning: Microphone not connected!", izpis);
		Assert.Contains("label \"Microphone not connected!\"", izpis);
		Assert.DoesNotContain("gumbRec", izpis);
		Assert.Equal(17, Najbolj());
	}

	[Fact]
	public void TourCyclesThreePresetsAndInfoTogglesTheLegends()
	{
		// Places kam1 and kam2; two gumbPlay clicks 3 s apart must end on kam2's position with
		// cen2 as the current centre.
		string[] scena = { "uhoPolzValjiFFT", "place", "kam1", "10", "0", "0", "place", "kam2", "0", "20", "0" };
		Igra.Brez(scena.Concat(new[] { "click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "3" }).ToArray());
		Assert.Equal(new Vector3(0, 20, 0), globalne.kam0Mov.transform.position);
		Assert.Equal("cen2", globalne.centerTrenutni.name);
		// A third click wraps back to cen0 with kam0Mov at the origin, and gumbInfoClose removes
		// the legends while the text lists gumbInfo.
		var izpis = Igra.Brez(scena.Concat(new[] { "click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "3", "click", "gumbInfoClose" }).ToArray());
		Assert.Equal(new Vector3(0, 0, 0), globalne.kam0Mov.transform.position);
		Assert.Equal("cen0", globalne.centerTrenutni.name);
		Assert.Null(GameObject.Find("uhoValjEngLegende"));
		Assert.Contains("button \"gumbInfo\"", izpis);
		// Clicking gumbInfo after gumbInfoClose must bring the legends back.
		Igra.Brez("uhoPolzValjiFFT", "click", "gumbInfoClose", "click", "gumbInfo");
		Assert.NotNull(GameObject.Find("uhoValjEngLegende"));
	}

	[Fact]
	public void SpectrumSpheresRiseInTheBandOfTheSound()
	{
		var t = Ton(1000);
		Igra.Brez("Spectrum", "mic", t, "sound", t, "wait", "0.45");
		var g = globalne.kam0Mov.GetComponent<Spectrum>().g;
		// Reads the heights of the 50 spheres in g, one per band.
		var visine = Enumerable.Range(0, 50).Select(j => g[j].transform.position.y).ToList();
		// For the 1000 Hz file the tallest sphere must be index 24 and stand above 10, while
		// indices 0 to 20 all stay under 1.
		Assert.Equal(24, visine.IndexOf(visine.Max()));
		Assert.True(visine[24] > 10 && visine.Take(21).All(y => y < 1), string.Join(" ", visine));
	}

	[Fact]
	public void SpectrumWithNumOfSamplesNotAPowerOfTwoLogsItsErrorAndMakesNoSphere()
	{
		// 8000 is not a power of two, so an error must be logged and no spheres made, leaving g
		// null.
		var izpis = Igra.Brez("Spectrum", "mic", Ton(1000), "set", "Spectrum.numOfSamples", "8000", "wait", "0.2");
		Assert.Contains("Error: freqData length 8000 is not a power of 2!!!", izpis);
		Assert.Null(globalne.kam0Mov.GetComponent<Spectrum>().g);
	}

	[Fact]
	public void SpectrumWithSixtyFourSamplesDrawsWhatPlays()
	{
		// With 64 samples and no microphone, the played sound alone must raise some sphere above
		// 10.
		Igra.Brez("Spectrum", "set", "Spectrum.numOfSamples", "64", "sound", Ton(1000), "wait", "0.45");
		var g = globalne.kam0Mov.GetComponent<Spectrum>().g;
		Assert.True(Enumerable.Range(0, 50).Max(j => g[j].transform.position.y) > 10);
	}

	[Fact]
	public void SpectrumWithoutMicrophoneWarnsAndStillDrawsWhatPlays()
	{
		var izpis = Igra.Brez("Spectrum", "sound", Ton(1000), "wait", "0.45");
		Assert.Contains("Warning: Microphone not connected!", izpis);
		// The played sound must still raise sphere 24 above 10 without a microphone.
		Assert.True(globalne.kam0Mov.GetComponent<Spectrum>().g[24].transform.position.y > 10);
	}
}
