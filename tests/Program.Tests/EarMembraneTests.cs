/*
 * Tests the ear and membrane scenes by playing scripts through Igra.Brez with placed camera
 * presets, Play clicks, slides, taps and absent objects. It then reads the camera, the current
 * centre, renderer flags, transforms, animation speed and loaded-scene lines. Tours are checked
 * one step at a time and also after enough clicks to wrap back to the first view. Label taps are
 * checked both when they load a scene and when an open condition blocks them.
 */
using UnityEngine;
using Xunit;

/// <summary>The ear and membrane scenes: tours, info buttons, sliders and taps on 3-D labels.</summary>
public class EarMembraneTests
{
	/// <summary>
	/// True when the named object's Renderer is enabled.
	/// </summary>
	static bool Viden(string ime) => GameObject.Find(ime).GetComponent<Renderer>().enabled;

	[Fact]
	public void EarXTourGlidesToEachPresetAndWraps()
	{
		// Placing kam1 at (10, 0, 0) fixes where the first glide must land after 3 seconds.
		Igra.Brez("earXmain", "place", "kam1", "10", "0", "0", "click", "gumbPlay", "wait", "3");
		Assert.Equal(new Vector3(10, 0, 0), globalne.kam0Mov.transform.position);
		Assert.Equal("cen1", globalne.centerTrenutni.name);
		// After five Play clicks the camera is back at kam0 and cen0, and the Play button is drawn
		// again.
		var izpis = Igra.Brez("earXmain", "place", "kam0", "0", "0", "-10", "place", "kam1", "10", "0", "0",
			"click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "3",
			"click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "3");
		Assert.Equal(new Vector3(0, 0, -10), globalne.kam0Mov.transform.position);
		Assert.Equal("cen0", globalne.centerTrenutni.name);
		Assert.Contains("button \"gumbPlay\"", izpis);
	}

	[Fact]
	public void UhoPolzValjiMovesTheStapesAndBendsTheRowsNearTheSlider()
	{
		Igra.Brez("uhoPolzValji", "slide", "0", "40", "wait", "1");
		// row r holds joint(2 + (r-1)*9) .. joint(8 + (r-1)*9)
		Assert.NotEqual(0f, GameObject.Find("joint443").transform.localEulerAngles.z); // row 50 = 40 + 10
		Assert.Equal(0f, GameObject.Find("joint38").transform.localEulerAngles.z);     // row 5, never near
		// The slider also moves the stapes away from x = 0.
		Assert.NotEqual(0f, GameObject.Find("stapesZaValje").transform.position.x);
	}

	[Fact]
	public void KanaliTourGlidesIntoTheSacculeAndBackAfterSixViews()
	{
		Igra.Brez("kanali", "place", "camuMacSacc", "10", "0", "0", "click", "gumbPlay", "wait", "3");
		Assert.Equal(new Vector3(10, 0, 0), globalne.kam0Mov.transform.position);
		Assert.Equal("camMacSacc_aim", globalne.centerTrenutni.name);
		Assert.True(Viden("glavaSacc"));
		// On the saccule view, the canal mesh gets the kanaliLuknjMat material.
		Assert.Equal("kanaliLuknjMat", GameObject.Find("uhoPolkrKanSaccUtr").GetComponent<Renderer>().material.name);
		var akcije = new System.Collections.Generic.List<string> { "kanali", "place", "kam0", "0", "0", "-10", "place", "camuMacSacc", "10", "0", "0" };
		// Six clicks go through the whole tour and back to kam0.
		for (int i = 0; i < 6; i++) akcije.AddRange(new[] { "click", "gumbPlay", "wait", "3" });
		Igra.Brez(akcije.ToArray());
		Assert.Equal(new Vector3(0, 0, -10), globalne.kam0Mov.transform.position);
		Assert.Equal("cen0", globalne.centerTrenutni.name);
		Assert.False(Viden("glavaSacc"));
	}

	[Fact]
	public void ZaigrajMainTourAndSliders()
	{
		Igra.Brez("zaigrajMain", "place", "kamKoscice", "10", "0", "0", "click", "gumbPlay", "wait", "3");
		Assert.Equal(new Vector3(10, 0, 0), globalne.kam0Mov.transform.position);
		Assert.Equal("cenKoscice", globalne.centerTrenutni.name);

		// Slider 0 is set to 3 and slider 1 to 40. The checks below match those two values.
		Igra.Brez("zaigrajMain", "slide", "0", "3", "slide", "1", "40", "wait", "0.5");
		Assert.False(Viden("Skin_uhoMorf4Polzzun"));
		Assert.False(Viden("uhoMorf4polzMemVest:Mesh"));
		Assert.True(Viden("uhoMorf4polzMemTymp:Mesh"));
		var koscice = GameObject.Find("uhoMorf7").GetComponent<Animation>();
		// The ossicle animation plays at the speed set on slider 0.
		Assert.Equal(3f, koscice["koscice"].speed, 4);
		Assert.True(koscice.isPlaying);
		var exct = GameObject.Find("exct40");
		Assert.True(exct.GetComponent<Renderer>().enabled);
		Assert.False(Viden("exct41"));
		// Slider 1 picks exct40 and drives its y scale as 1.5 + sin(40 * fixedTime).
		Assert.Equal(1.5f + Mathf.Sin(40 * Time.fixedTime), exct.transform.localScale.y, 4);

		// Moving slider 0 to 5 and then back to 0 shows ozivcenjePolza.
		Igra.Brez("zaigrajMain", "slide", "0", "5", "wait", "0.1", "slide", "0", "0", "wait", "0.1");
		Assert.True(Viden("ozivcenjePolza"));
	}

	// The third glide lands at kamAnerve; the fourth starts from there, not from kamMaculae.
	[Fact]
	public void ZaigrajMainTourFliesOnFromWhereItLanded()
	{
		Igra.Brez("zaigrajMain", "place", "kamAnerve", "0", "10", "0", "place", "kamMaculae", "0", "-50", "0", "place", "kamKanali", "10", "10", "0",
			"click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "1");
		// kamAnerve sits at y 10 and kamKanali at (10, 10, 0), so a fourth glide starting from
		// kamAnerve keeps y at 10. Starting from kamMaculae at y -50 would not.
		Assert.Equal(10f, globalne.kam0Mov.transform.position.y, 4);
		Assert.True(globalne.kam0Mov.transform.position.x > 1);
	}

	[Theory]
	[InlineData("membrI", "3", "Skin_hairCells", "Skin_memTymp")]
	[InlineData("membrIII", "3", "Skin_scalaMediaMesh", "uho_scalaTympOkrog")]
	[InlineData("membrIV", "3", "modiolus", "memBasilar")]
	public void MembraneSliderHidesTheLayersInOrder(string skripta, string vrednost, string skrit, string viden)
	{
		// One slide to 3 hides the named inner layer and leaves the outer one drawn.
		Igra.Brez(skripta, "slide", "0", vrednost);
		Assert.False(Viden(skrit));
		Assert.True(Viden(viden));
	}

	[Theory]
	[InlineData("membrI", "legMemII", "membrII")]
	[InlineData("membrII", "legMemIII", "membrIII")]
	[InlineData("membrIII", "legMemIV", "membrIV")]
	[InlineData("membrIV", "legMemIII", "uhoV2")]
	[InlineData("kanali", "legMemIII", "uhoV2")]
	public void TapOnTheLabelLoadsItsScene(string skripta, string oznaka, string scena)
	{
		// The label is placed at z 5 so the tap hits it, and the tap alone must load the target
		// scene.
		Assert.Contains("Scene loaded: " + scena, Igra.Brez(skripta, "place", oznaka, "0", "0", "5", "tap", oznaka));
	}

	[Fact]
	public void TapOnTheLabelDoesNothingWhileTheLegendIsClosed()
	{
		// gumbInfoClose closes the legend first, so the same tap loads nothing.
		var izpis = Igra.Brez("membrI", "place", "legMemII", "0", "0", "5", "click", "gumbInfoClose", "tap", "legMemII");
		Assert.DoesNotContain("Scene loaded", izpis);
	}

	[Fact]
	public void KanaliTapOnTheLabelDoesNothingWhileTheCameraGlides()
	{
		// The glide runs from kam0 to camuMacSacc. The tap comes one second in, while the camera
		// is still moving.
		var izpis = Igra.Brez("kanali", "place", "kam0", "-1", "0", "-10", "place", "camuMacSacc", "1", "0", "-10",
			"place", "legMemIII", "0", "0", "-5", "click", "gumbPlay", "wait", "1", "tap", "legMemIII");
		Assert.DoesNotContain("Scene loaded", izpis);
	}

	[Theory]
	[InlineData("earXmain", "earxEngLegende", "earxChnLegende")]
	[InlineData("uhoPolzValji", "uhoValjEngLegende", "uhoValjChnLegende")]
	[InlineData("kanali", "legendeEng_", "legendeChn_")]
	[InlineData("zaigrajMain", "legEngKoscice_", "legChnKoscice_")]
	[InlineData("membrI", "legendeEng_", "legendeChn_")]
	[InlineData("membrII", "legendeEng_", "legendeChn_")]
	[InlineData("membrIII", "legendeEng_", "legendeChn_")]
	[InlineData("membrIV", "legendeEng_", "legendeChn_")]
	public void InfoButtonTogglesTheChineseLegend(string skripta, string eng, string chn)
	{
		// With Chinese on and the info panel closed, the info button is drawn and no Chinese
		// legend object exists.
		Assert.Contains("button \"gumbInfo\"", Igra.Brez(skripta, "set", "kitajscina", "true", "set", "anglescina", "false", "click", "gumbInfoClose"));
		Assert.Null(GameObject.Find(chn));
		// Reopening info brings the Chinese legend back, and the English one stays absent.
		Igra.Brez(skripta, "set", "kitajscina", "true", "set", "anglescina", "false", "click", "gumbInfoClose", "click", "gumbInfo");
		Assert.NotNull(GameObject.Find(chn));
		Assert.Null(GameObject.Find(eng));
	}

	[Theory]
	[InlineData("earXmain", "earxEngLegende")]
	[InlineData("kanali", "legendeEng_")]
	[InlineData("zaigrajMain", "legEngKoscice_")]
	[InlineData("membrIV", "legendeEng_")]
	public void AbsentLegendIsToldAndTheSceneRuns(string skripta, string legenda)
	{
		// "absent" removes the legend before Start. Start logs that it is missing, and the info
		// buttons still work.
		var izpis = Igra.Brez(skripta, "absent", legenda, "click", "gumbInfoClose", "click", "gumbInfo");
		Assert.Contains($"Start(): {legenda} not found", izpis);
		Assert.Contains("button \"gumbInfoClose\"", izpis);
	}

	// Transition raises globalne.actCamPotuje, so Play is hidden until the glide lands.
	[Theory]
	[InlineData("kanali", "camuMacSacc")]
	[InlineData("zaigrajMain", "kamKoscice")]
	public void PlayIsHiddenWhileTheCameraGlides(string skripta, string kamera)
	{
		// One second in the glide is still running, and by three seconds it has landed.
		Assert.DoesNotContain("button \"gumbPlay\"", Igra.Brez(skripta, "place", kamera, "10", "0", "0", "click", "gumbPlay", "wait", "1"));
		Assert.Contains("button \"gumbPlay\"", Igra.Brez(skripta, "place", kamera, "10", "0", "0", "click", "gumbPlay", "wait", "3"));
	}
}
