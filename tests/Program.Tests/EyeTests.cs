/*
 * Tests the eye scenes through Igra.Brez: tour wrapping, language groups, photon switches,
 * blend-shape weights, sliders and particle emission. Small helpers read a renderer's enabled
 * flag, a particle system's emission flag, a blend-shape weight and the number of slider lines
 * drawn. Most tests build one action prefix and run it again with different endings to check state
 * before and after a step.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The eye scenes: tours, legends, the photon switches, blend shapes, sliders and emission.</summary>
public class EyeTests
{
	static bool Vidno(string ime) => GameObject.Find(ime).GetComponent<Renderer>().enabled;
	static bool Oddaja(string ime) => GameObject.Find(ime).GetComponent<ParticleSystem>().emission.enabled;
	static float Utez(string ime, int oblika) => GameObject.Find(ime).GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(oblika);
	/// <summary>
	/// Counts output lines that begin with "slider ", one for each slider drawn.
	/// </summary>
	static int Drsniki(string izpis) => Regex.Matches(izpis, "^slider ", RegexOptions.Multiline).Count;

	[Theory]
	[InlineData("retina1Main", 5)]
	[InlineData("RetConesColorMain", 4)]
	[InlineData("eyestr1Main", 4)]
	[InlineData("eyeRodConePrimAnatMain", 4)]
	[InlineData("eyeNearFarAdaptMain", 4)]
	[InlineData("rhodopsinMain", 5)]
	public void PlayGlidesToTheNextPresetAndWraps(string skripta, int kmrNo)
	{
		// Sets the start and first presets: kam0 at z -5 and kam1 at z 10.
		var postavi = new[] { skripta, "place", "kam0", "0", "0", "-5", "place", "kam1", "0", "0", "10" };
		// One second after Play, the glide is still running, so Play is hidden and actCamPotuje is
		// raised.
		var izpis = Igra.Brez(postavi.Concat(new[] { "click", "gumbPlay", "wait", "1" }).ToArray());
		Assert.DoesNotContain("button \"gumbPlay\"", izpis);
		Assert.True(globalne.actCamPotuje);
		Igra.Brez(postavi.Concat(new[] { "click", "gumbPlay", "wait", "3" }).ToArray());
		Assert.Equal(10f, globalne.kam0Mov.transform.position.z, 0.001);
		Assert.Equal("cen1", globalne.centerTrenutni.name);
		Assert.False(globalne.actCamPotuje);
		// kmrNo clicks, one per preset, go once around the tour. The last step prints
		// actCamNoZadnja as kmrNo - 1 and ends back at kam0.
		var krog = postavi.Concat(Enumerable.Repeat(new[] { "click", "gumbPlay", "wait", "3" }, kmrNo).SelectMany(a => a)).ToArray();
		izpis = Igra.Brez(krog);
		Assert.Contains("actCamNoZadnja=" + (kmrNo - 1), izpis);
		Assert.Equal(-5f, globalne.kam0Mov.transform.position.z, 0.001);
		Assert.Equal("cen0", globalne.centerTrenutni.name);
	}

	[Theory]
	[InlineData("retina1Main", true)]
	[InlineData("RetConesColorMain", true)]
	[InlineData("eyestr1Main", true)]
	[InlineData("eyeRodConePrimAnatMain", true)]
	[InlineData("eyeNearFarAdaptMain", true)]
	[InlineData("rhodopsinMain", false)]
	public void ChineseShowsItsLegendGroupAndTheInfoButtonToggles(string skripta, bool info)
	{
		var kitajsko = new[] { skripta, "set", "kitajscina", "true", "set", "anglescina", "false" };
		// rhodopsinMain is run without closing info, because it has no info button to check.
		var izpis = Igra.Brez(info ? kitajsko.Concat(new[] { "click", "gumbInfoClose" }).ToArray() : kitajsko);
		Assert.Null(GameObject.Find("objektAnim0Englg"));
		Assert.NotNull(GameObject.Find("objektAnim0Chnlg"));
		Assert.True(globalne.helpVsebTren[0] > 0x2E00);
		// The info toggle is checked only for the scenes that have the button.
		if (!info) return;
		Assert.Contains("button \"gumbInfo\"", izpis);
		izpis = Igra.Brez(kitajsko.Concat(new[] { "click", "gumbInfoClose", "click", "gumbInfo" }).ToArray());
		Assert.Contains("button \"gumbInfoClose\"", izpis);
	}

	[Theory]
	[InlineData("retina1Main")]
	[InlineData("RetConesColorMain")]
	[InlineData("eyestr1Main")]
	[InlineData("eyeRodConePrimAnatMain")]
	[InlineData("eyeNearFarAdaptMain")]
	[InlineData("rhodopsinMain")]
	public void AMissingLanguageGroupIsToldAndTheSceneRuns(string skripta)
	{
		// Both language groups are removed, both absences are logged, and Play still glides to
		// cen1.
		var izpis = Igra.Brez(skripta, "absent", "objektAnim0Englg", "absent", "objektAnim0Chnlg", "click", "gumbPlay", "wait", "3");
		Assert.Contains("Start(): objektAnim0Englg not found", izpis);
		Assert.Contains("Start(): objektAnim0Chnlg not found", izpis);
		Assert.Equal("cen1", globalne.centerTrenutni.name);
	}

	/// <summary>
	/// The synapse locations sit at z 5, 6, 7 and 8, and foton1 starts at z -3.
	/// </summary>
	static readonly string[] sinapse = { "retina1Main", "place", "sinapsa1Loc", "0", "0", "5", "place", "sinapsa2Loc", "0", "0", "6",
		"place", "sinapsa3Loc", "0", "0", "7", "place", "koncnaLoc", "0", "0", "8", "place", "foton1", "0", "0", "-3", "wait", "0.1" };

	[Fact]
	public void Retina1PhotonScaleAndDistanceSwitchTheEmitters()
	{
		// At the start the photon is drawn, haloLoc is off and ach1 does not emit.
		Igra.Brez(sinapse);
		Assert.True(Vidno("foton1"));
		Assert.False(GameObject.Find("haloLoc").GetComponent<Halo>().enabled);
		Assert.False(Oddaja("ach1"));
		// Scaling foton1 to 1.017 hides it, lights haloLoc and starts ach1.
		Igra.Brez(sinapse.Concat(new[] { "scale", "foton1", "1.017", "1.017", "1.017", "wait", "0.1" }).ToArray());
		Assert.False(Vidno("foton1"));
		Assert.True(GameObject.Find("haloLoc").GetComponent<Halo>().enabled);
		Assert.True(Oddaja("ach1"));
		// Moving foton1 to z 6 leaves sinapsa1Loc and sinapsa3Loc emitting and sinapsa2Loc, at z
		// 6, off.
		Igra.Brez(sinapse.Concat(new[] { "place", "foton1", "0", "0", "6", "wait", "0.1" }).ToArray());
		Assert.True(Oddaja("sinapsa1Loc"));
		Assert.False(Oddaja("sinapsa2Loc"));
		Assert.True(Oddaja("sinapsa3Loc"));
	}

	[Fact]
	public void RetConesPhotonHidesAtTwoSecondsAndShowsAtThreePointFour()
	{
		// At 2.5 s the photon is hidden and all three synapses emit. At 4 s it is shown again.
		Igra.Brez("RetConesColorMain", "wait", "2.5");
		Assert.False(Vidno("fotonbB"));
		Assert.True(Oddaja("sinapsa1Loc") && Oddaja("sinapsa2Loc") && Oddaja("sinapsa3Loc"));
		Igra.Brez("RetConesColorMain", "wait", "4");
		Assert.True(Vidno("fotonbB"));
		// It blinks again each length of the scene's animation.
		Igra.Brez("RetConesColorMain", "clip", "objektAnim0", "5", "wait", "7.5");
		Assert.False(Vidno("fotonbB"));
	}

	[Fact]
	public void Eyestr1BlendShapesSwingAndPartsFollowTheView()
	{
		// One second of swinging at 30 a second gives weight 30 on all three parts.
		Igra.Brez("eyestr1Main", "wait", "1");
		foreach (var del in new[] { "lecaMorph", "suspLigamentVar", "IrisVar" }) Assert.Equal(30f, Utez(del, 0), 0.001);
		// 30 a second up to 100 at frame 200, then down: frame 242 gives 100 - 0.5 * 41.
		Igra.Brez("eyestr1Main", "click", "gumbPlay", "wait", "4");
		Assert.Equal(79.5f, Utez("lecaMorph", 0), 0.001);
		// After Play the retina legend and ChoroidVar are hidden, while the cornea legend and mesh
		// are shown.
		Assert.Null(GameObject.Find("legRetinaGroup"));
		Assert.False(Vidno("ChoroidVar"));
		Assert.NotNull(GameObject.Find("legCorneaGroup"));
		Assert.True(Vidno("cornea"));
		// Closing info removes both legend groups.
		Igra.Brez("eyestr1Main", "click", "gumbInfoClose");
		Assert.Null(GameObject.Find("legRetinaGroup"));
		Assert.Null(GameObject.Find("legCorneaGroup"));
		Igra.Brez("eyestr1Main", "click", "gumbInfoClose", "click", "gumbPlay", "wait", "3");
		Assert.False(Vidno("ChoroidVar"));
		Assert.Null(GameObject.Find("legCorneaGroup"));
	}

	[Fact]
	public void RodConeView0ShowsWholeCellsAndLaterViewsTheCrossSections()
	{
		Igra.Brez("eyeRodConePrimAnatMain", "wait", "0.1");
		Assert.True(Vidno("EyeConeCel") && Vidno("EyeRodCel"));
		Assert.False(Vidno("EyeConeprerez") || Vidno("EyeRodprerez"));
		Assert.NotNull(GameObject.Find("legendaA_"));
		Assert.Null(GameObject.Find("legendaB_"));
		// Play switches views without waiting for the glide; 0.1 s later the cross-sections and
		// legendB_ are shown.
		Igra.Brez("eyeRodConePrimAnatMain", "click", "gumbPlay", "wait", "0.1");
		Assert.False(Vidno("EyeConeCel") || Vidno("EyeRodCel"));
		Assert.True(Vidno("EyeConeprerez") && Vidno("EyeRodprerez"));
		Assert.Null(GameObject.Find("legendaA_"));
		Assert.NotNull(GameObject.Find("legendaB_"));
	}

	[Fact]
	public void NearFarSlidersSetHeadLensEyeballSpectaclesAndEmission()
	{
		// Slider 0 moves the head to z -0.1 and the projection to -0.04. Slider 1 sets the three
		// lens weights to 50.
		Igra.Brez("eyeNearFarAdaptMain", "slide", "0", "-0.1", "slide", "1", "50", "wait", "0.1");
		Assert.Equal(-0.1f, GameObject.Find("glava").transform.position.z, 0.0001);
		Assert.Equal(-0.04f, GameObject.Find("projekcija").transform.position.z, 0.0001);
		foreach (var del in new[] { "lecaMorph", "suspLigamentVar", "IrisVar" }) Assert.Equal(50f, Utez(del, 0), 0.001);
		Assert.False(Oddaja("retinaEctKrogla"));
		// Spectacles -50 and head -0.0765 give projPosZ -0.0165, the table's pair for the eyeball at -60.56.
		var ocala = new[] { "eyeNearFarAdaptMain", "click", "gumbKontLecaNE", "slide", "2", "-60.56", "slide", "1", "-50", "slide", "0", "-0.0765", "wait", "0.1" };
		var izpis = Igra.Brez(ocala);
		Assert.Equal(3, Drsniki(izpis));
		Assert.Contains("button \"gumbKontLecaJA\"", izpis);
		Assert.True(Oddaja("retinaEctKrogla"));
		// Spectacles -50 appear as weight 50 on ocala0 shape 1, and the eyeball -60.56 appears as
		// 60.56 on the three eyeball meshes.
		Assert.Equal(50f, Utez("ocala0", 1), 0.001);
		Assert.Equal(60.56f, Utez("RetinaVar", 1), 0.001);
		Assert.Equal(60.56f, Utez("ChoroidVar", 2), 0.001);
		Assert.Equal(60.56f, Utez("ScleraVar", 1), 0.001);
		// The eyeball at 40 and spectacles at 50 bring all four weights to zero.
		Igra.Brez(ocala.Concat(new[] { "slide", "2", "40", "slide", "1", "50", "wait", "0.1" }).ToArray());
		Assert.Equal(0f, Utez("RetinaVar", 1) + Utez("ChoroidVar", 2) + Utez("ScleraVar", 1) + Utez("ocala0", 1), 0.001);
		// The JA button removes the spectacles, leaving two sliders, and stops the emission.
		izpis = Igra.Brez(ocala.Concat(new[] { "click", "gumbKontLecaJA", "wait", "0.1" }).ToArray());
		Assert.Equal(2, Drsniki(izpis));
		Assert.Contains("button \"gumbKontLecaNE\"", izpis);
		Assert.False(Oddaja("retinaEctKrogla"));
	}

	[Fact]
	public void NearFarChineseHelpOfView1IsItsOwn()
	{
		// After one Play click, the Chinese help is view 1's own text.
		Igra.Brez("eyeNearFarAdaptMain", "set", "kitajscina", "true", "set", "anglescina", "false", "click", "gumbPlay");
		Assert.StartsWith("人眼中的物体成像", globalne.helpVsebTren);
	}
}
