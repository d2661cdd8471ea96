/*
 * Drives the shared gumbiSkupni buttons next to a menu or scene script through Igra and checks the
 * help state in globalne, the buttons drawn and the scenes loaded. A click on a button that is not
 * drawn makes Zazeni return 2, with a one-line message.
 */
using Xunit;

/// <summary>The common buttons (gumbiSkupni) beside a menu or scene: HELP, HELP CLOSE, HOME, NEXT SCENE, QUIT.</summary>
public class CommonButtonsTests
{
	[Fact]
	public void HelpShowsTheTextOfTheViewAndCloseHidesIt()
	{
		var izpis = Igra.Brez("animCellIImain,gumbiSkupni", "click", "gumbPlay", "click", "gumbHelp");
		Assert.True(globalne.kazemHelp);
		Assert.StartsWith("Mitochondria", globalne.helpVsebTren);
		// The help text is printed inside a box line with its newlines escaped. The expected
		// string is built the same way.
		Assert.Contains("box \"" + globalne.helpVsebTren.Replace("\n", "\\n") + "\"", izpis);
		Assert.Contains("button \"gumbHelpClose\"", izpis);

		izpis = Igra.Brez("animCellIImain,gumbiSkupni", "click", "gumbHelp", "click", "gumbHelpClose");
		Assert.False(globalne.kazemHelp);
		Assert.DoesNotContain("box ", izpis);
		Assert.Contains("button \"gumbHelp\"", izpis);
	}

	[Theory]
	[InlineData("gumbHome", "startResp")]
	[InlineData("gumbNaslednja", "dihver")]
	public void HomeAndNextLoadTheScenesTheScenePublished(string gumb, string scena)
	{
		// glymain publishes startResp for Home and dihver for Next.
		var izpis = Igra.Brez("glymain,gumbiSkupni", "click", gumb);
		Assert.Contains("Scene loaded: " + scena, izpis);
		Assert.Contains("== scene: " + scena, izpis);
	}

	[Fact]
	public void QuitInAStartMenuEndsTheRun()
	{
		// The run asks to wait 5 seconds, but Quit stops it at 0.02 s.
		var izpis = Igra.Brez("startOko,gumbiSkupni", "click", "gumbQuit", "wait", "5");
		Assert.Contains("Application.Quit", izpis);
		Assert.Contains("time: 0.02 s", izpis);
	}

	// QUIT's help line is only in the start menus' texts, and only off the iPad.
	[Theory]
	[InlineData("startOko,gumbiSkupni", "platformIpad", "true")]
	[InlineData("glymain,gumbiSkupni", "platformIpad", "false")]
	public void QuitIsNotDrawnOnIpadNorInAScene(string skripte, string polje, string vrednost)
	{
		// Zazeni is used instead of Brez because the run is expected to fail with code 2.
		var (rc, izpis) = Igra.Zazeni(skripte, "set", polje, vrednost, "click", "gumbQuit");
		Assert.Equal(2, rc);
		Assert.Contains("No button gumbQuit on screen.", izpis);
	}
}
