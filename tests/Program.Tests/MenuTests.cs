/*
 * Tests start menus and scene changes through Igra. It checks what a menu's Start publishes in
 * globalne, which scene each handler loads, what globalne points to after Player.NewScene, the
 * Chinese help, and the one-line refusals of bad arguments. Refusals use Zazeni because they must
 * return 2. Every other run uses Brez, which also requires a clean run.
 */
using Xunit;

/// <summary>The start menus: what Start publishes and the scene each handler loads.</summary>
public class MenuTests
{
	[Theory]
	[InlineData("startVirusi", "startVirusi", "HIVI")]
	[InlineData("startVirSamoAdenovirus", "startVirSamoAdenovirus", "startVirSamoAdenovirus")]
	[InlineData("startVirSamoBacteriophage", "startVirSamoBacteriophage", "startVirSamoBacteriophage")]
	[InlineData("startVirSamoEbola", "startVirSamoEbola", "startVirSamoEbola")]
	[InlineData("startVirSamoHIV", "startVirSamoHIV", "startVirSamoHIV")]
	[InlineData("startVirSamoInfluenza", "startVirSamoInfluenza", "startVirSamoInfluenza")]
	[InlineData("startVirSamoMorbilivirus", "startVirSamoMorbilivirus", "startVirSamoMorbilivirus")]
	[InlineData("startVirSamoMorbilivirusRepl", "startVirSamoMorbilivirusRepl", "startVirSamoMorbilivirusRepl")]
	[InlineData("startVirSamoStealthMorbGame", "startVirSamoStealthMorbGame", "startVirSamoStealthMorbGame")]
	[InlineData("startVirSamoStealthMorbilivirus", "startVirSamoStealthMorbilivirus", "startVirSamoStealthMorbilivirus")]
	[InlineData("startVirSamoZika", "startVirSamoZika", "startVirSamoZika")]
	public void VirusMenuPublishesItselfAndLoadsTheVirus(string meni, string zgornji, string naslednja)
	{
		// Running only the menu lets Start publish the upper level, the next scene and a monitor
		// string starting with "v " and the menu name.
		Igra.Brez(meni);
		Assert.Equal(zgornji, globalne.ZgornjiLevelIme);
		Assert.Equal(naslednja, globalne.naslednjaScenaIme);
		Assert.StartsWith("v " + meni, globalne.currentStartingItemMonitorString);
		// Every virus menu loads the same two scenes from these handlers.
		Assert.Contains("Scene loaded: HIVI", Igra.Brez(meni, "call", "gumbHivIUkaz"));
		Assert.Contains("Scene loaded: StealthMorbGame", Igra.Brez(meni, "call", "gumbMorbIVUkaz"));
	}

	[Theory]
	[InlineData("startOko", "gumbeyestr1Ukaz", "eyestr1", "startOko", "eyestr1", false)]
	[InlineData("startResp", "gumbglycolysisUkaz", "glycolysis", "StartRspFts", "acMain", false)]
	[InlineData("startRspFts", "gumbstartFotosUkaz", "startFotos", "StartRspFts", "acMain", true)]
	[InlineData("startFotos", "gumbCalvCyPhasesUkaz", "CalvCyPhases", "StartRspFts", "PlantLeafStructure", false)]
	[InlineData("startCellTour", "gumbplantCellIIUkaz", "plantCellII", "startCellTour", "animCellII", false)]
	[InlineData("startUhoX", "gumbuhoFFTUkaz", "uhoFFT", "startUhoX", "earX", false)]
	[InlineData("senseOrgansStart", "gumbtasteSmellStartUkaz", "tasteSmellStart", "senseOrgansStart", "earX", true)]
	[InlineData("tasteSmellStart", "gumbtasteBudUkaz", "tasteBud", "tasteSmellStart", "glavaPrerezNosVotl", false)]
	[InlineData("mechanoreceptorsStart", "gumbSkinPaciniUkaz", "SkinPacini", "mechanoreceptorsStart", "SkinStructure", false)]
	[InlineData("MmotorStart", "gumbkinesinUkaz", "kinesin", "MmotorStart", "muscleSarcIV", false)]
	[InlineData("SenMmotStart", "gumbMmotorStartUkaz", "MmotorStart", "SenMmotStart", "earX", true)]
	public void MenuPublishesAndItsHandlerLoads(string meni, string gumb, string scena, string zgornji, string naslednja, bool vStartFile)
	{
		Igra.Brez(meni);
		Assert.Equal(zgornji, globalne.ZgornjiLevelIme);
		Assert.Equal(naslednja, globalne.naslednjaScenaIme);
		// Every menu's Start raises semVstartFile.
		Assert.True(globalne.semVstartFile);
		var izpis = Igra.Brez(meni, "call", gumb);
		Assert.Contains("Scene loaded: " + scena, izpis);
		Assert.Contains("== scene: " + scena, izpis);
		// Only the handlers that open another menu (startFotos, tasteSmellStart, MmotorStart)
		// leave semVstartFile raised.
		Assert.Equal(vStartFile, globalne.semVstartFile);
	}
}

/// <summary>What globalne hands on from one scene to the next.</summary>
public class SceneLoadTests
{
	[Fact]
	public void AfterAMenuLoadsAChapterGlobalneHoldsThatScenesCameraAndCentre()
	{
		Igra.Brez("startOko", "call", "gumbeyestr1Ukaz");
		// Loading eyestr1 must rebind globalne to that scene's kam0Mov and cen0.
		UnityEngine.Player.NewScene("eyestr1");
		// Uses Unity's Object truth test, so both references must point to live objects.
		Assert.True(globalne.kam0Mov && globalne.centerTrenutni);
		Assert.Same(UnityEngine.GameObject.Find("kam0Mov"), globalne.kam0Mov);
		Assert.Same(UnityEngine.GameObject.Find("cen0"), globalne.centerTrenutni);
	}
}

/// <summary>The start itself: the language switch, the empty scripts and what it refuses.</summary>
public class StartTests
{
	[Fact]
	public void ChineseMenuPublishesChineseHelp()
	{
		Igra.Brez("startOko", "set", "kitajscina", "true", "set", "anglescina", "false");
		Assert.StartsWith("感谢", globalne.helpVsebTren);
		Igra.Brez("startVirusi", "set", "kitajscina", "true", "set", "anglescina", "false");
		// The virus menu's Chinese help must not contain the English "Thank".
		Assert.DoesNotContain("Thank", globalne.helpVsebTren);
	}

	[Fact]
	public void TouchesAndScrollviewChangeNothing()
	{
		// Running these scripts for 3 seconds leaves the help empty and the camera at the origin,
		// after 180 frames.
		var izpis = Igra.Brez("Touches,scrollview1", "wait", "3");
		Assert.Equal("", globalne.helpVsebTren);
		Assert.Contains("kam0Mov: position (0.00, 0.00, 0.00) rotation (0.00, 0.00, 0.00) fieldOfView 60", izpis);
		Assert.Contains("frames: 180,", izpis);
	}

	[Theory]
	[InlineData("startOk", "call", "gumbeyestr1Ukaz")]
	[InlineData("startOko", "call", "gumbNiUkaz")]
	[InlineData("startOko", "jump", "2")]
	[InlineData("startOko", "set", "niPolja", "1")]
	[InlineData("startOko", "wait", "dolgo")]
	public void WrongNameIsToldInOneLine(params string[] args)
	{
		// A wrong script name, handler, action, field or number ends with code 2 and a single
		// output line.
		var (rc, izpis) = Igra.Zazeni(args);
		Assert.Equal(2, rc);
		Assert.Single(izpis.Trim().Split('\n'));
	}
}
