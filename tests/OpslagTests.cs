// Nieuw spel, spel laden, verwijderen, oude saves, opslaan en het escapemenu
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class OpslagTests : Spelen
{
	/// <summary>
	/// The object named Spel is looked up anew on every access, so after a level load or a fresh
	/// Gastheer this finds whichever object carries that name.
	/// </summary>
	InventoryScript Rugzak { get { return Script<InventoryScript>("Spel"); } }

	[Fact]
	public void NieuwSpelBegintLeegEnSchrijftEenVersleuteldeSave()
	{
		NieuwSpel(2);
		Voer("scherm");
		Assert.Contains("Level 2 geladen", uit.ToString());
		Assert.DoesNotContain("Exception", uit.ToString());
		Assert.True(OpScherm("menuKnopIMG") && OpScherm("ijzeren houweel"));
		Assert.All(Rugzak.generalInventoryList, item => Assert.Equal(0, item));
		Assert.Equal(new[] { 0, 60, 61, 62, 63 }, Script<ToolsScript>("Spel").tools);
		// Latin1 turns every byte into one character, so the check scans the raw encrypted bytes;
		// the old plain format starts with "3,save," (see below), and that word must not show
		// through.
		string inhoud = Encoding.Latin1.GetString(File.ReadAllBytes(Bestand(2)));
		Assert.DoesNotContain("save", inhoud);
	}

	[Fact]
	public void EenPlekMetEenSaveVraagtEerstVoorEenNieuwSpel()
	{
		NieuwSpel(2);
		Commando("geef 6");
		Voer("toets escape", "klik Naar Hoofdmenu", "klik Nieuw Spel", "klik Level 2");
		Assert.True(OpScherm("Doorgaan"));
		Voer("klik Annuleren");
		Assert.True(OpScherm("Level 2") && !OpScherm("Doorgaan"));
		Voer("klik Level 2", "klik Doorgaan");
		// Split gives one part more than there are matches, so 3 parts means level 2 loaded twice:
		// once for the first new game and once after Doorgaan, never after Annuleren.
		Assert.Equal(2, uit.ToString().Split("Level 2 geladen").Length - 1);
		// The wood given before is gone, so a confirmed new game overwrites the old save.
		Assert.Equal(0, Rugzak.generalInventoryList[0]);
	}

	[Fact]
	public void SpelLadenGeeftRugzakKastEnGereedschapTerug()
	{
		NieuwSpel(2);
		Commando("geef 6");
		Commando("geef 12");
		// Vak(422, 399) is the first backpack slot in the chest layout, so the shift-click sends
		// the wood into the chest; "wijs" with no name stops pointing at anything.
		Voer("wijs Kast", "rklik", "houd left shift", Vak(422, 399), "los left shift", "klik Sluiten", "wijs");
		Voer("toets escape", "klik Naar Hoofdmenu", "klik Spel Laden", "klik Level 2");
		Assert.Equal(12, Rugzak.generalInventoryList[1]);
		Assert.Equal(0, Rugzak.generalInventoryList[0]);
		Assert.Equal(6, Script<KastScript>("Spel").kastList[0]);
		Assert.Equal(new[] { 0, 60, 61, 62, 63 }, Script<ToolsScript>("Spel").tools);
	}

	[Fact]
	public void EenPlekZonderSaveIsDoodBijLaden()
	{
		NieuwSpel(2);
		Voer("toets escape", "klik Naar Hoofdmenu", "klik Spel Laden", "scherm");
		// An empty slot is drawn with the "dode knop" style, and clicking it (next lines) loads
		// nothing, so the count of level 2 loads stays at 1.
		Assert.Equal("dode knop", GUI.getekend.First(e => e.tekst == "Level 1").stijl);
		Assert.Null(GUI.getekend.First(e => e.tekst == "Level 2").stijl);
		Voer("klik Level 1");
		Assert.Equal(1, uit.ToString().Split("Level 2 geladen").Length - 1);
	}

	[Fact]
	public void VerwijderenHaaltDePlekWeg()
	{
		NieuwSpel(3);
		Voer("toets escape", "klik Naar Hoofdmenu", "klik Nieuw Spel", "klik Verwijderen", "klik Level 3", "klik Doorgaan");
		// Deleting removes the whole "save 3" folder, not just inv.scd.
		Assert.False(Directory.Exists(Path.GetDirectoryName(Bestand(3))));
		Voer("klik Annuleren", "klik Terug", "klik Spel Laden", "scherm");
		Assert.Equal("dode knop", GUI.getekend.First(e => e.tekst == "Level 3").stijl);
	}

	[Fact]
	public void AnnulerenBijVerwijderenHoudtDePlek()
	{
		NieuwSpel(3);
		Voer("toets escape", "klik Naar Hoofdmenu", "klik Spel Laden", "klik Verwijderen", "klik Level 3", "klik Annuleren");
		Assert.True(File.Exists(Bestand(3)));
		Assert.True(OpScherm("Level 3") && !OpScherm("Doorgaan"));
	}

	[Fact]
	public void OudeSaveWordtOmgezetEnGeladen()
	{
		// Versie 3: 24 vakken algemeen, magie en kruiden met hun aantallen, 16 kastvakken met aantallen, 4 gereedschappen, koken
		int[] vakken = new int[186 - 2];
		vakken[0] = 6;
		vakken[144] = 12;
		new[] { 70, 61, 62, 63 }.CopyTo(vakken, 176);
		string oud = Path.Combine(appdata, "SwapeCraft", "saves", "04.scinv");
		Directory.CreateDirectory(Path.GetDirectoryName(oud));
		// Each value is written with two digits, so 6 becomes "06".
		File.WriteAllText(oud, "3,save," + string.Join(",", vakken.Select(v => v.ToString("00"))));
		Hoofdmenu();
		// The old file is converted and removed as soon as the main menu is shown, before any slot
		// is picked.
		Assert.False(File.Exists(oud));
		Voer("klik Spel Laden", "klik Level 4");
		Assert.Equal(6, Rugzak.generalInventoryList[0]);
		Assert.Equal(12, Script<KastScript>("Spel").kastList[0]);
		// The converted save has five tool slots: the old four are kept and an empty slot 0 goes
		// in front of them.
		Assert.Equal(new[] { 0, 70, 61, 62, 63 }, Script<ToolsScript>("Spel").tools);
	}

	[Fact]
	public void OudeInstallatieMetSpelbestandenWordtOmgezet()
	{
		// Versie 0 in de oude programmamap, met het spel er nog naast: 2 was hout
		string oud = "C://Program Files/SwapeCraft/";
		Directory.CreateDirectory(oud + "saves");
		File.WriteAllText(oud + "SwapeCraft.exe", "");
		// "2" plus 87 times ",0" gives 88 fields; the old item 2 must come back as 6.
		File.WriteAllText(oud + "saves/01.scinv", "2" + string.Concat(Enumerable.Repeat(",0", 87)));
		try
		{
			Hoofdmenu();
			Voer("klik Spel Laden", "klik Level 1");
			Assert.Equal(6, Rugzak.generalInventoryList[0]);
			Assert.True(File.Exists(oud + "SwapeCraft.exe"));
		}
		finally
		{
			Directory.Delete("C:", true);
		}
	}

	[Fact]
	public void WijzigingenStaanNaHetOpslaanInHetBestand()
	{
		// Starting straight in level 2 without the menu uses save slot 0, as the checks on
		// Bestand(0) further down show.
		spel.Start("2");
		Commando("geef 25");
		Commando("geef 28");
		Commando("geef 21 5");
		Voer("wijs Kast", "rklik", "houd left shift", Vak(422, 399), "los left shift", "klik Sluiten");
		// Vak(636, 281) is backpack slot 1, which holds item 28 after the three gives, and
		// Vak(397, 389) is the same point as "klik 422 414", where the fish is placed to cook.
		Voer("wijs Kookvuur", "rklik", Vak(636, 281), Vak(397, 389), "klik Sluiten", "wijs");
		// A fresh Gastheer on the same output starts again from disk, so the asserts can only pass
		// if the changes were written to the file.
		new Gastheer(uit).Start("2");
		Assert.Equal(new[] { 0, 0, 21 }, Rugzak.generalInventoryList.Take(3));
		Assert.Equal(5, Rugzak.aantalGeneralInventoryList[2]);
		Assert.Equal(25, Script<KastScript>("Spel").kastList[0]);
		Assert.Equal(28, Script<KokenScript>("Spel").grondstof);
	}

	[Fact]
	public void EscapeMenuHervatSlaatOpEnSluitAf()
	{
		spel.Start("2");
		Voer("toets escape", "scherm");
		Assert.True(OpScherm("Naar Hoofdmenu") && OpScherm("Spel Hervatten") && OpScherm("Opties") && OpScherm("Afsluiten"));
		Voer("klik Spel Hervatten");
		Assert.False(OpScherm("Spel Hervatten") || Rugzak.menuOpen);
		Voer("toets escape", "klik Opties");
		Assert.False(OpScherm("Spel Hervatten"));
		Voer("toets escape", "toets escape");
		Assert.False(Rugzak.menuOpen);
		Voer("toets escape");
		// The save is deleted first, so its presence afterwards shows that Afsluiten writes it.
		File.Delete(Bestand(0));
		Voer("klik Afsluiten");
		Assert.True(spel.Gestopt && File.Exists(Bestand(0)));
	}
}
