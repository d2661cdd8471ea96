using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs examples/Play as the start command does and keeps what it printed.</summary>
static class Igra
{
	public static (int rc, string izpis) Zazeni(params string[] args)
	{
		var w = new StringWriter();
		int rc = Play.Run(args, w);
		return (rc, w.ToString());
	}

	/// <summary>Play with a run that must print no exception.</summary>
	public static string Brez(params string[] args)
	{
		var (rc, izpis) = Zazeni(args);
		Assert.Equal(0, rc);
		Assert.Contains("exceptions: 0", izpis);
		return izpis;
	}
}
