/*
 * Runs the tour scenes through Igra.Brez: it places preset cameras kamN and centres cenN at chosen
 * points, clicks tour buttons and waits out each glide. Pristala checks that kam0Mov stopped at
 * the placed camera, faces the placed centre and is no longer gliding. Vidno, VidnoPod and
 * Reakcija read renderer state and the reaction's animation state. Where a later moment is needed,
 * the same command list runs again with more steps appended, and the assertions read the globalne
 * fields after that run.
 */
using UnityEngine;
using Xunit;

/// <summary>The camera tours: a click glides kam0Mov onto the next preset, publishes its centre and
/// help text, and switches what that view shows; the enzyme tours also play the reaction.</summary>
public class TourTests
{
	/// <summary>kam0Mov stands where kamN was placed and looks at cenN, as the preset does.</summary>
	static void Pristala(Vector3 kam, Vector3 cen)
	{
		var t = globalne.kam0Mov.transform;
		// Both checks allow 1e-3 of float error. Forward is compared with the unit vector from
		// camera to centre: kam (0,10,0) and cen (0,0,10) give (0,−0.707,0.707).
		Assert.True(Vector3.Distance(kam, t.position) < 1e-3f, $"kam0Mov at {t.position}, not {kam}");
		Assert.True(Vector3.Distance((cen - kam).normalized, t.forward) < 1e-3f, $"kam0Mov looks along {t.forward}");
		// actCamPotuje being false shows the glide finished rather than being caught midway.
		Assert.False(globalne.actCamPotuje);
	}

	/// <summary>
	/// GameObject.Find returns null for a missing or inactive object, so this throws for one
	/// instead of returning false.
	/// </summary>
	static bool Vidno(string ime) => GameObject.Find(ime).GetComponent<Renderer>().enabled;

	/// <summary>
	/// The reaction plays on the enzyme's name plus C, in the clip state Take 001.
	/// </summary>
	static AnimationState Reakcija(string encim) => GameObject.Find(encim + "C").GetComponent<Animation>()["Take 001"];

	[Fact]
	public void AnimalCellSecondClickLandsOnKam2AndHidesTheCutMembrane()
	{
		Igra.Brez("animCellIImain", "place", "kam2", "0", "10", "0", "place", "cen2", "0", "0", "10",
			"click", "gumbPlay", "wait", "3", "click", "gumbPlay", "wait", "3");
		// After two clicks the camera must rest on kam2 looking at cen2, with the cut membrane and
		// its English label hidden and ERR with its label shown.
		Pristala(new Vector3(0, 10, 0), new Vector3(0, 0, 10));
		Assert.Equal("cen2", globalne.centerTrenutni.name);
		Assert.StartsWith("In the nucleus the genetic material", globalne.helpVsebTren);
		Assert.False(Vidno("celmemPrerez"));
		Assert.False(Vidno("celmemPrerezEnglg"));
		Assert.True(Vidno("ERR"));
		Assert.True(Vidno("ERREnglg"));
		Assert.Null(GameObject.Find("ERRChnlg"));
	}

	[Fact]
	public void PlantCellInChineseLandsOnKam1AndInfoSwitchesItsLabelsOff()
	{
		// With Chinese on and English off, the help text must be Chinese; after gumbInfoUkaz the
		// Chinese label vacoulChnlg is hidden while vacoul stays shown, and no English label
		// exists.
		Igra.Brez("plantCellIImain", "set", "kitajscina", "true", "set", "anglescina", "false",
			"place", "kam1", "10", "0", "0", "place", "cen1", "20", "0", "0", "click", "gumbPlay", "wait", "3", "call", "gumbInfoUkaz");
		Pristala(new Vector3(10, 0, 0), new Vector3(20, 0, 0));
		Assert.Equal("cen1", globalne.centerTrenutni.name);
		Assert.StartsWith("我们在这里看到了植物细胞的横切", globalne.helpVsebTren);
		Assert.False(Vidno("CelstPetVse"));
		Assert.True(Vidno("vacoul"));
		Assert.False(Vidno("vacoulChnlg"));
		Assert.Null(GameObject.Find("vacoulEnglg"));
	}

	[Fact]
	public void GlycolysisLandsOnKam1AndItsReactionStartsSlowThenShowsTheProducts()
	{
		var pot = new[] { "glymain", "place", "kam1", "10", "0", "0", "place", "cen1", "10", "0", "10",
			"click", "gumbPlay", "wait", "3", "click", "gumbReakcija", "wait", "1" };
		// One second after gumbReakcija the reaction must still run at 0.05, with the product V
		// hidden.
		Igra.Brez(pot);
		Pristala(new Vector3(10, 0, 0), new Vector3(10, 0, 10));
		Assert.Equal("cen1", globalne.centerTrenutni.name);
		Assert.StartsWith("Phosphohexose isomerase", globalne.helpVsebTren);
		var r = Reakcija("Glucose_6_phosphate_isomerase");
		Assert.Equal(0.05f, r.speed);
		Assert.False(Vidno("Glucose_6_phosphate_isomeraseV"));

		// a tenth in (2 s at 0.05) it goes on at 0.4 and passes half way after 1 s more
		Igra.Brez([.. pot, "wait", "2.5"]);
		r = Reakcija("Glucose_6_phosphate_isomerase");
		Assert.Equal(0.4f, r.speed);
		Assert.True(r.normalizedTime > 0.5f);
		Assert.True(Vidno("Glucose_6_phosphate_isomeraseV"));
		Assert.False(Vidno("Glucose_6_phosphate_isomeraseC"));
	}

	/// <summary>Molecules three levels down in the reaction switch as those above: the one the last step
	/// made (in hexokinaseV) shows until half way, the product (in the isomerase's V) from half way.</summary>
	[Fact]
	public void GlycolysisReactionSwitchesMoleculesThreeLevelsDown()
	{
		// The child steps add a same-named molecule under hexokinaseV, the product under the
		// isomerase's V, and a molekule group under the isomerase's C via skupina.
		var pot = new[] { "glymain", "child", "hexokinaseV", "Glucose_6_phosphate",
			"child", "Glucose_6_phosphate_isomeraseV", "fructose_6_phosphate",
			"child", "Glucose_6_phosphate_isomeraseC", "skupina", "child", "skupina", "molekule",
			"child", "molekule", "Glucose_6_phosphate", "child", "molekule", "fructose_6_phosphate",
			"click", "gumbPlay", "wait", "3", "click", "gumbReakcija", "wait", "1" };
		Igra.Brez(pot);
		Assert.True(VidnoPod("Glucose_6_phosphate"));
		Assert.False(VidnoPod("fructose_6_phosphate"));

		// The same commands plus 2.5 s put the check 3.5 s after the reaction click, past half
		// way.
		Igra.Brez([.. pot, "wait", "2.5"]);
		Assert.False(VidnoPod("Glucose_6_phosphate"));
		Assert.True(VidnoPod("fructose_6_phosphate"));
	}

	static bool VidnoPod(string molekula)
	{
		// Only direct children of the first object found as molekule are read, so the same-named
		// molecules under hexokinaseV and the isomerase's V are ignored; no match gives false.
		var t = GameObject.Find("molekule").transform;
		foreach (Transform m in t) if (m.name == molekula) return m.GetComponent<Renderer>().enabled;
		return false;
	}

	[Fact]
	public void CalvinCycleLandsOnKam1AndItsReactionStartsSlowThenGoesOn()
	{
		var pot = new[] { "calvinCycleMain", "place", "kam1", "0", "0", "-10", "place", "cen1", "0", "0", "0",
			"click", "gumbPlay", "wait", "3", "click", "gumbReakcija", "wait", "1" };
		Igra.Brez(pot);
		Pristala(new Vector3(0, 0, -10), new Vector3(0, 0, 0));
		Assert.Equal("cen1", globalne.centerTrenutni.name);
		Assert.StartsWith("3-phosphoglycerate kinase", globalne.helpVsebTren);
		var r = Reakcija("Phosphoglycerate_kinase01");
		Assert.Equal(0.05f, r.speed);
		Assert.True(r.normalizedTime < 0.1f);

		Igra.Brez([.. pot, "wait", "2.5"]);
		r = Reakcija("Phosphoglycerate_kinase01");
		Assert.Equal(0.4f, r.speed);
		Assert.True(r.normalizedTime > 0.5f);
	}

	/// <summary>17 clicks wrap past the last view; a jump then must not read EncimIme past its end.</summary>
	[Fact]
	public void CalvinCycleJumpAfterTheWrapGlidesToThatView()
	{
		// Only kam4 and cen4 are placed; 17 clicks 2.6 s apart come first, then TrenKamStev is set
		// to 4 directly.
		var a = new System.Collections.Generic.List<string> { "calvinCycleMain", "place", "kam4", "10", "0", "0", "place", "cen4", "10", "0", "10" };
		for (int i = 0; i < 17; i++) a.AddRange(["click", "gumbPlay", "wait", "2.6"]);
		a.AddRange(["set", "TrenKamStev", "4", "wait", "3"]);
		Igra.Brez([.. a]);
		Pristala(new Vector3(10, 0, 0), new Vector3(10, 0, 10));
		Assert.Equal("cen4", globalne.centerTrenutni.name);
		// After the jump lands, TrenKamStev must read −1.
		Assert.Equal(-1, globalne.TrenKamStev);
	}

	/// <summary>After the wrap to view 0 each press goes on as on the first lap: view 1 in one glide from kam0, then view 2.</summary>
	[Theory]
	[InlineData("glymain", "gumbGLycolysis", 1, "gumbPlay", "Phosphohexose isomerase")]
	[InlineData("calvinCycleMain", "gumbPlay", 17, "gumbPlay", "3-phosphoglycerate kinase")]
	[InlineData("CalvCyPhases", "glyko", 1, "naprej", null)]
	public void PressAfterTheWrapLandsOnView1ThenView2(string skripta, string ovij, int krat, string gumb, string pomoc)
	{
		// Places three presets, then krat presses of ovij return the tour to view 0: once for
		// glymain and CalvCyPhases, 17 times for the Calvin cycle.
		var a = new System.Collections.Generic.List<string> { skripta, "place", "kam0", "0", "0", "-10", "place", "cen0", "10", "0", "0",
			"place", "kam1", "10", "0", "0", "place", "cen1", "20", "0", "0", "place", "kam2", "0", "10", "-10", "place", "cen2", "0", "0", "0" };
		for (int i = 0; i < krat; i++) a.AddRange(["click", ovij, "wait", "2.6"]);
		a.AddRange(["click", gumb, "wait", "2.6"]);
		Igra.Brez([.. a]);
		// The next press must land on kam1 facing cen1; the centre and help text are checked only
		// where pomoc is given, which CalvCyPhases does not give.
		Pristala(new Vector3(10, 0, 0), new Vector3(20, 0, 0));
		if (pomoc != null)
		{
			Assert.Equal("cen1", globalne.centerTrenutni.name);
			Assert.StartsWith(pomoc, globalne.helpVsebTren);
		}
		// One more press must land on kam2 facing cen2.
		Igra.Brez([.. a, "click", gumb, "wait", "2.6"]);
		Pristala(new Vector3(0, 10, -10), new Vector3(0, 0, 0));
		if (pomoc != null) Assert.Equal("cen2", globalne.centerTrenutni.name);
	}

	[Fact]
	public void CalvinPhasesNaprejLandsOnKam1()
	{
		var izpis = Igra.Brez("CalvCyPhases", "place", "kam1", "10", "0", "0", "place", "cen1", "10", "0", "10", "click", "naprej", "wait", "3");
		Pristala(new Vector3(10, 0, 0), new Vector3(10, 0, 10));
		Assert.Contains("button \"naprej\"", izpis);
	}

	[Fact]
	public void MitochondrionTourGlidesToKamMitohAndBack()
	{
		// The returned text must log the move kam0->4 after one click and kam4->0 after a second.
		var pot = new[] { "acMt", "place", "kam0", "0", "0", "-10", "place", "cen0", "0", "0", "0", "place", "kamMitoh", "5", "5", "5",
			"click", "gumbPlay", "wait", "3" };
		Assert.Contains("kam0->4", Igra.Brez(pot));
		Assert.Equal("cenMitoh", globalne.centerTrenutni.name);
		// Only the position is checked here, since cenMitoh is never placed.
		Assert.True(Vector3.Distance(new Vector3(5, 5, 5), globalne.kam0Mov.transform.position) < 1e-3f);

		Assert.Contains("kam4->0", Igra.Brez([.. pot, "click", "gumbPlay", "wait", "3"]));
		Assert.Equal("cen0", globalne.centerTrenutni.name);
		Pristala(new Vector3(0, 0, -10), new Vector3(0, 0, 0));
	}

	[Fact]
	public void PlantLeafLandsOnKam1AndHidesSkrij1()
	{
		Igra.Brez("PlantLeafStrMain", "place", "kam1", "10", "0", "0", "place", "cen1", "10", "0", "10", "click", "gumbPlay", "wait", "3");
		Pristala(new Vector3(10, 0, 0), new Vector3(10, 0, 10));
		Assert.Equal("cen1", globalne.centerTrenutni.name);
		// On view 1 skrij1 must be hidden while skrij2 stays shown.
		Assert.False(Vidno("skrij1"));
		Assert.True(Vidno("skrij2"));
	}

	[Theory]
	[InlineData("animCellIImain", "celmemPrerezChnlg", "Start(): celmemPrerezChnlg not found", "gumbPlay", "cen1")]
	[InlineData("plantCellIImain", "vacoulChnlg", "Start(): vacoulChnlg not found", "gumbPlay", "cen1")]
	[InlineData("glymain", "centri", "Start-vidljivosti centri not found:", "gumbPlay", "cen1")]
	[InlineData("calvinCycleMain", "centri", "Start-vidljivosti centri not found:", "gumbRimskaDve", "cen9")]
	[InlineData("acMt", "cenPresek0", "Start(): cenPresek0 not found", "gumbPlay", "cenMitoh")]
	[InlineData("PlantLeafStrMain", "objektAnim0Chnlg", "Start(): objektAnim0Chnlg not found", "gumbPlay", "cen1")]
	public void AbsentObjectIsToldAndTheTourGoesOn(string skripta, string ime, string sporocilo, string gumb, string center)
	{
		// With the named object absent, the message must be logged and the tour must still land on
		// the given centre with the glide finished; for calvinCycleMain the button is
		// gumbRimskaDve and the centre cen9.
		Assert.Contains(sporocilo, Igra.Brez(skripta, "absent", ime, "click", gumb, "wait", "3"));
		Assert.Equal(center, globalne.centerTrenutni.name);
		Assert.False(globalne.actCamPotuje);
	}
}
