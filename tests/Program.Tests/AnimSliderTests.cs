/*
 * Runs the animation scenes' scripts through Igra with a list of commands, then reads the results
 * from their Animation states, renderers and the static globalne fields. Multi-stage tests spread
 * one shared command array into each run, so every run replays the setup before its own clicks and
 * waits. Times are checked in ranges because the player steps one sixtieth of a second per frame.
 */
using UnityEngine;
using Xunit;

/// <summary>The animation scenes: what their main scripts publish and how the slider helpers drive the clip.</summary>
public class AnimSliderTests
{
	/// <summary>
	/// Finds the object by name, takes its Animation and indexes it by clip name, Take 001 unless
	/// another is given.
	/// </summary>
	static AnimationState Klip(string objekt, string ime = "Take 001") => GameObject.Find(objekt).GetComponent<Animation>()[ime];

	/// <summary>
	/// Each row gives the main script, the upper level and next scene names, the pinch-zoom limit,
	/// the start of the help text and whether the animated camera is in use; the empty help prefix
	/// of the apzMain row matches any text.
	/// </summary>
	[Theory]
	[InlineData("CalvCyPhasesMain", "startFotos", "calvinCycle", 35f, "The Calvin cycle", true)]
	[InlineData("photosystemIImain", "startFotos", "CalvCyPhases", 15f, "The light in", true)]
	[InlineData("DihVermain", "startResp", "atpPumpa", 15f, "The respiratory", true)]
	[InlineData("atpPumpaMain", "startResp", "BactFlagellum", 15f, "ATP syntase", false)]
	[InlineData("BactFlagMain", "startResp", "acMain", 15f, "Bacterial flagellum", false)]
	[InlineData("apzMain", "", "", 444f, "", false)]
	public void MainScriptPublishesItsScene(string skripta, string zgornji, string naslednja, float maxDist, string pomoc, bool animKam)
	{
		Igra.Brez(skripta);
		Assert.Equal(zgornji, globalne.ZgornjiLevelIme);
		Assert.Equal(naslednja, globalne.naslednjaScenaIme);
		Assert.Equal(maxDist, globalne.pinchzoomMaxDist);
		Assert.StartsWith(pomoc, globalne.helpVsebTren);
		Assert.Equal(animKam, globalne.animKamVuporabi);
		Assert.Equal("objektAnim0", globalne.aslObjektIme);
		Assert.Equal("Take 001", globalne.aslAnim0ime);
	}

	[Fact]
	public void ChineseMainScriptPublishesChineseHelp()
	{
		Igra.Brez("photosystemIImain", "set", "kitajscina", "true", "set", "anglescina", "false");
		Assert.StartsWith("植物", globalne.helpVsebTren);
		// Player.Find returns only active objects, so this passes when the English legend is not
		// found active.
		Assert.False(GameObject.Find("klorLegendaEnglg"));
	}

	[Fact]
	public void AutoPlayStartsOverNearTheEnd()
	{
		Igra.Brez("atpPumpaMain,animSliderAutoPlay", "clip", "objektAnim0", "2", "wait", "2.5");
		var k = Klip("objektAnim0");
		Assert.True(k.enabled);
		// A 2-second clip after 2.5 seconds is expected near 0.5, past its end and started over.
		Assert.InRange(k.time, 0.45f, 0.65f);
	}

	[Fact]
	public void AutoPlayWithoutAnimatedCameraSlidesPlaysAndPauses()
	{
		var gumb = new[] { "rhodopsinMain,animSliderAutoPlay", "set", "animSliderAutoPlay.gumbPlay", "play0", "clip", "objektAnim0", "3", "slide", "0", "1.5" };
		Igra.Brez([.. gumb, "wait", "0.5"]);
		// Sliding to 1.5 without pressing play leaves the clip there.
		Assert.Equal(1.5f, Klip("objektAnim0").time);
		Igra.Brez([.. gumb, "click", "play0", "wait", "0.5", "click", "gumbPause", "wait", "0.5"]);
		// 1.5 plus half a second of play gives 2.0, which the pause then holds; the range allows
		// for frame steps.
		Assert.InRange(Klip("objektAnim0").time, 1.95f, 2.1f);
		var izpis = Igra.Brez([.. gumb, "click", "play0", "wait", "2"]);
		// Two seconds of play from 1.5 run past the 3-second end, after which the clip is expected
		// back at 0.
		Assert.Equal(0f, Klip("objektAnim0").time);
		// The output must show a button named by the value set into gumbPlay.
		Assert.Contains("button \"play0\"", izpis);
	}

	[Fact]
	public void AutoPlayTellsAMissingObject()
	{
		var (_, izpis) = Igra.Zazeni("atpPumpaMain,animSliderAutoPlay", "absent", "objektAnim0");
		Assert.Contains("Start(): premikajociObjekt objektAnim0 not found", izpis);
	}

	[Theory]
	[InlineData("CalvCyPhasesMain")]
	[InlineData("DihVermain")]
	[InlineData("photosystemIImain")]
	public void KamPlaySlidesAndPlaysTheSceneClip(string glavna)
	{
		Igra.Brez(glavna + ",animSliderKamPlay0", "clip", "objektAnim0", "4", "slide", "0", "1.5", "wait", "0.5");
		Assert.Equal(1.5f, Klip("objektAnim0").time);
		Igra.Brez(glavna + ",animSliderKamPlay0", "clip", "objektAnim0", "4", "slide", "0", "1.5", "click", "gumbPlay", "wait", "1");
		Assert.InRange(Klip("objektAnim0").time, 2.45f, 2.6f);
	}

	[Fact]
	public void KamPlayExploresThenGuidedTourGlidesBackAndRewinds()
	{
		var zacetek = new[] { "CalvCyPhasesMain,animSliderKamPlay0", "clip", "objektAnim0", "4", "slide", "0", "1.5", "place", "kam0Mov", "3", "4", "5", "click", "gumbExplore", "wait", "0.5" };
		Igra.Brez(zacetek);
		Assert.Equal(1.5f, Klip("objektAnim0").time);
		Assert.False(globalne.animKamVuporabi);
		var izpis = Igra.Brez([.. zacetek, "click", "gumbGuidedTour", "wait", "0.5"]);
		// Guided tour must bring kam0Mov back from (3, 4, 5) to the origin within half a second
		// and rewind the clip.
		Assert.Contains("kam0Mov: position (0.00, 0.00, 0.00)", izpis);
		Assert.Equal(0f, Klip("objektAnim0").time);
		Assert.True(globalne.animKamVuporabi);
		// A false actCamPotuje means the camera's trip has ended by then.
		Assert.False(globalne.actCamPotuje);
	}

	[Fact]
	public void KamPlayAnimWithoutAnimatedCameraPlays()
	{
		Igra.Brez("DihVermain,animSliderKamPlay0", "clip", "objektAnim0", "4", "click", "gumbExplore", "click", "gumbAnim", "slide", "0", "2", "click", "gumbPlay", "wait", "0.5");
		Assert.True(globalne.animBrezAnimKamVuporabi);
		Assert.InRange(Klip("objektAnim0").time, 2.45f, 2.6f);
	}

	[Fact]
	public void PlantLeafSliderHidesLayersAndMovesTheCentre()
	{
		Igra.Brez("PlantLeafStrMain,animSliderPlantLeaf", "clip", "plantLeaf", "12", "slide", "0", "6", "wait", "0.2");
		Assert.Equal(6f, Klip("plantLeaf").time);
		Assert.False(GameObject.Find("cuticula").GetComponent<Renderer>().enabled);
		Assert.False(GameObject.Find("palisadnaCelicaSp").GetComponent<Renderer>().enabled);
		Assert.Equal("cen1", globalne.centerTrenutni.name);
		Igra.Brez("PlantLeafStrMain,animSliderPlantLeaf", "clip", "plantLeaf", "12", "slide", "0", "11", "click", "play", "wait", "0.5");
		Assert.InRange(Klip("plantLeaf").time, 11.45f, 11.6f);
		Assert.False(GameObject.Find("tilakoidaII").GetComponent<Renderer>().enabled);
	}

	[Theory]
	[InlineData("animSliderPlayCyPhases", "CalvCyPhases", "Take 001")]
	[InlineData("animSliderPlayPSII", "photosystemIIanim", "Take 001")]
	[InlineData("animSliderPlayTest", "animTest", "stozecVrti")]
	public void SliderDrivesItsOwnClip(string skripta, string objekt, string klip)
	{
		Igra.Brez(skripta, "clip", objekt, "3", "slide", "0", "1.5", "wait", "0.5");
		Assert.Equal(1.5f, Klip(objekt, klip).time);
		Igra.Brez(skripta, "clip", objekt, "3", "slide", "0", "1.5", "click", "play", "wait", "0.5", "click", "pause", "wait", "0.5");
		Assert.InRange(Klip(objekt, klip).time, 1.95f, 2.1f);
	}

	[Theory]
	[InlineData(0f)]
	[InlineData(1f, "click", "gumbPlay")]
	[InlineData(-1f, "click", "gumbBack")]
	public void PausePlayBackSetTheSpeedOfTheSceneClip(float hitrost, params string[] gumb)
	{
		Igra.Brez(["atpPumpaMain,animSliderAutoPlay,AnimVsePausePlay0", "place", "objektAnim0", "0", "0", "0", "clip", "objektAnim0", "3", "wait", "1", "click", "gumbPause", "wait", "0.5", .. gumb]);
		var k = Klip("objektAnim0");
		// The last click sets the speed: none leaves the pause's 0, gumbPlay gives 1 and gumbBack
		// gives -1; no wait follows the click, so the time stays near 1.
		Assert.Equal(hitrost, k.speed);
		Assert.InRange(k.time, 0.95f, 1.05f);
	}

	[Fact]
	public void PauseThenPlayKeepsEachClipAtItsOwnTime()
	{
		Igra.Brez("animVrstniRedPostavi,AnimVsePausePlay0", "wait", "1", "click", "gumbPause", "wait", "0.5", "click", "gumbPlay");
		// At speed 0.2, one second gives 0.2, which the pause keeps; the second clip has not
		// started.
		Assert.InRange(Klip("VirusVstopiMem").time, 0.19f, 0.25f);
		Assert.Equal(0f, Klip("VirusRepl").time);
	}

	[Fact]
	public void SecondVirusClipStartsWhenTheFirstEnds()
	{
		Igra.Brez("animVrstniRedPostavi", "wait", "4.8");
		// 4.8 and 5.1 seconds fall either side of 5, when the first clip at speed 0.2 reaches 1,
		// the stub's default clip length.
		Assert.Equal(0.2f, Klip("VirusVstopiMem").speed);
		Assert.False(Klip("VirusRepl").enabled);
		Igra.Brez("animVrstniRedPostavi", "wait", "5.1");
		Assert.False(Klip("VirusVstopiMem").enabled);
		Assert.True(Klip("VirusRepl").enabled);
	}
}
