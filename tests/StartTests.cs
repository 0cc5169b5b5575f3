// Het beginscherm en de versiecontrole
using Xunit;

public class StartTests : Spelen
{
	[Fact]
	public void BeginschermOpentNaZevenEnEenHalveSecondeHetHoofdmenu()
	{
		spel.Start("0");
		// At 0.05 seconds per frame, 7.4 seconds is not yet enough; with 0.6 more, 8 seconds have
		// passed and the main menu has loaded as level 1.
		Voer("wacht 7.4");
		Assert.DoesNotContain("Level 1 geladen", uit.ToString());
		Voer("wacht 0.6", "scherm");
		Assert.Contains("Level 1 geladen", uit.ToString());
		Assert.True(OpScherm("Nieuw Spel") && OpScherm("Spel Laden") && OpScherm("Opties") && OpScherm("Afsluiten"));
		Voer("klik Afsluiten");
		Assert.True(spel.Gestopt);
	}

	[Fact]
	public void NieuwereVersieToontDeUpdateVraag()
	{
		// The answer ends in a newline, which must still count as version 5, above the 4 that the
		// next test treats as current.
		Levels.VersieUrl = VersieServer("5\n");
		spel.Start("0");
		Voer("wacht 8");
		Assert.True(OpScherm("Download") && OpScherm("Annuleren"));
		Assert.False(OpScherm("Nieuw Spel"));
		Voer("klik Download");
		Assert.Contains("OpenURL: http://studio.example/swapecraft.php", uit.ToString());
		Voer("klik Annuleren", "scherm");
		Assert.False(OpScherm("Download"));
		Assert.True(OpScherm("Nieuw Spel"));
	}

	[Fact]
	public void DezelfdeVersieToontGeenUpdateVraag()
	{
		Levels.VersieUrl = VersieServer("4");
		spel.Start("0");
		Voer("wacht 8");
		Assert.False(OpScherm("Download"));
		Assert.True(OpScherm("Nieuw Spel"));
	}
}
