// Kast, koken, smelten, mijnen, hakken, vissen, bouwen en het testbeeld
using System;
using System.IO;
using System.Linq;
using StbImageSharp;
using UnityEngine;
using Xunit;

public class WereldTests : Spelen
{
	InventoryScript Rugzak { get { return Script<InventoryScript>("Spel"); } }
	KastScript Kast { get { return Script<KastScript>("Spel"); } }
	string LaatsteChat { get { return Script<ChatMenuScript>("Spel").ChatRegels[49]; } }

	/// <summary>
	/// Pixel columns and rows of the slot corners; the jump from 335 to 399 separates the three
	/// chest rows from the three backpack rows.
	/// </summary>
	static readonly int[] kastX = { 422, 477, 531, 585, 640, 694, 748, 802 };
	static readonly int[] kastY = { 227, 281, 335, 399, 453, 508 };

	// Vakken van de kast (0-23) en daaronder de rugzak (24-47)
	static string KastVak(int vak, string klik = "klik")
	{
		// For example, slot 25 is kastX[1] = 477 and kastY[3] = 399, which gives "klik 502 424",
		// backpack slot 1.
		return Vak(kastX[vak % 8], kastY[vak / 8], klik);
	}

	// De rugzakvakken van het kookvuur en de smeltoven, zes op een rij
	static string OvenVak(int vak)
	{
		// For example, slot 7 is column 1, row 1, at 636, 335; slot 1 (636, 281) is the second
		// backpack slot.
		return Vak(582 + 54 * (vak % 6), 281 + 54 * (vak / 6));
	}

	/// <summary>
	/// Raw click points, not slot corners, so Vak does not shift them.
	/// </summary>
	const string Brandstof = "klik 422 468";
	const string Gebruik = "klik 501 468";

	// Stook bij zodra de balk blauw wordt, tot het klaar is
	void HoudVuurInBand(Func<bool> klaar)
	{
		// At most 300 rounds, each either one stoking click or half a second of waiting, so it
		// gives up after at most 150 game seconds; the check reads what the last frame drew.
		for (int i = 0; i < 300 && !klaar(); i++)
		{
			if (GUI.getekend.Any(e => e.tekst == "blauwebalk")) Voer(Gebruik);
			else Voer("wacht 0.5");
		}
	}

	public WereldTests()
	{
		spel.Start("2");
	}

	[Fact]
	public void KastNeemtEnGeeftVoorwerpen()
	{
		Commando("geef 6");
		Commando("geef 21 10");
		Voer("wijs Kast", "rklik", "scherm");
		Assert.True(Kast.actief && OpScherm("Kast"));
		// The wood is picked up from backpack slot 0 (slot 24 here) and put down in chest slot 0.
		Voer(KastVak(24), KastVak(0));
		Assert.Equal(6, Kast.kastList[0]);
		Assert.Equal(0, Rugzak.generalInventoryList[0]);
		// A shift-click moves the whole stack of 10 sticks from backpack slot 1 to the first free
		// chest slot.
		Voer("houd left shift", KastVak(25), "los left shift");
		Assert.Equal(21, Kast.kastList[1]);
		Assert.Equal(10, Kast.aantalKastList[1]);
		// The 10 sticks are taken into the hand, and a right-click on backpack slot 5 (slot 29
		// here) puts down one, leaving 9 in the hand.
		Voer(KastVak(1), KastVak(29, "rklik"));
		Assert.Equal(1, Rugzak.aantalGeneralInventoryList[5]);
		Assert.Equal(9, Kast.dragAantal);
		// Clicking chest slot 0 with the sticks in the hand swaps them with the wood, so chest
		// slot 0 holds 21 and the hand holds the wood.
		Voer(KastVak(0));
		Assert.Equal(6, Kast.tijdelijkItem);
		Assert.Equal(21, Kast.kastList[0]);
		// The save is deleted first, so its return shows that closing the chest writes it.
		File.Delete(Bestand(0));
		// Closing puts the held wood in chest slot 1, giving 21, 6.
		Voer("klik Sluiten");
		Assert.False(Kast.actief || Rugzak.menuOpen);
		Assert.Equal(new[] { 21, 6 }, Kast.kastList.Take(2));
		Assert.True(File.Exists(Bestand(0)));
	}

	[Fact]
	public void ShiftKlikStapeltNietBovenHetMaximum()
	{
		Commando("geef 21 50");
		Voer("wijs Kast", "rklik", "houd left shift", KastVak(24), "los left shift", "klik Sluiten");
		Commando("geef 21 90");
		Voer("wijs Kast", "rklik", "houd left shift", KastVak(0));
		// 50 plus 90 would pass the cap of 99, so the 50 from the chest is not merged and lands in
		// its own backpack slot.
		Assert.Equal(new[] { 90, 50 }, Rugzak.aantalGeneralInventoryList.Take(2));
		// Shift is still held, so both clicks move the stacks of 90 and 50 back into two separate
		// chest slots.
		Voer(KastVak(24), KastVak(25));
		Assert.Equal(new[] { 21, 21 }, Kast.kastList.Take(2));
		Assert.Equal(new[] { 90, 50 }, Kast.aantalKastList.Take(2));
	}

	[Fact]
	public void ShiftKlikNaarEenVolleKastVerplaatstNiets()
	{
		for (int i = 0; i < 24; i++) Commando("geef 12");
		Voer("wijs Kast", "rklik", "houd left shift");
		// All 24 stacks go into the chest's 24 slots, which leaves it full.
		for (int i = 0; i < 24; i++) Voer(KastVak(24 + i));
		Voer("los left shift", "klik Sluiten");
		Commando("geef 6");
		Voer("wijs Kast", "rklik", "houd left shift", KastVak(24));
		Assert.True(Kast.actief);
		Assert.Equal(6, Rugzak.generalInventoryList[0]);
		Assert.DoesNotContain(6, Kast.kastList);
	}

	// Een vis in het kookvuur, stokken erbij en aansteken
	KokenScript VisOpHetVuur(int vis)
	{
		Commando("geef " + vis);
		Commando("geef 21 20");
		// The fish from backpack slot 0 goes to the cooking point 422, 414, the 20 sticks from
		// slot 1 are shift-moved to the fuel, and Gebruik lights the fire, using one stick (19
		// left).
		Voer("wijs Kookvuur", "rklik", OvenVak(0), "klik 422 414", "houd left shift", OvenVak(1), "los left shift", Gebruik);
		return Script<KokenScript>("Spel");
	}

	[Fact]
	public void KokenBaktDeVis()
	{
		KokenScript koken = VisOpHetVuur(25);
		Assert.Equal(25, koken.grondstof);
		Assert.Equal(19, koken.aantalBrandstof);
		HoudVuurInBand(() => koken.product != 0);
		Assert.Equal(26, koken.product);
		// The click at 526, 414 takes the product into the backpack.
		Voer("klik 526 414", "klik Sluiten");
		Assert.Equal(0, koken.product);
		Assert.Contains(26, Rugzak.generalInventoryList);
	}

	[Fact]
	public void TeHeetVerbrandtDeVisEnSluitenVraagtEerst()
	{
		KokenScript koken = VisOpHetVuur(28);
		Voer("klik Sluiten");
		// Closing while the fish is in the fire asks for confirmation first and keeps the window
		// open.
		Assert.True(koken.actief && OpScherm("Toch Sluiten"));
		Voer("klik vraagteken", "scherm");
		Assert.Contains(GUI.getekend, e => e.tekst.StartsWith("<size=17>Koken</size>"));
		// Stoking every second keeps the fire too hot, so within 20 tries the fish ends up as 30.
		for (int i = 0; i < 20 && koken.product == 0; i++) Voer(Gebruik, "wacht 1");
		Assert.Equal(30, koken.product);
	}

	[Fact]
	public void StokkenUitHetVuurStapelenNietBovenHetMaximum()
	{
		Commando("geef 21 90");
		Voer("wijs Kookvuur", "rklik", "houd left shift", OvenVak(0), "los left shift", "klik Sluiten");
		Assert.Equal(90, Script<KokenScript>("Spel").aantalBrandstof);
		Commando("geef 21 20");
		Voer("wijs Kookvuur", "rklik", "houd left shift", Brandstof, "los left shift");
		// Moving the 90 sticks back from the fuel would push the 20 in slot 0 past 99, so they go
		// to slot 1 instead.
		Assert.Equal(new[] { 20, 90 }, Rugzak.aantalGeneralInventoryList.Take(2));
	}

	// Een stapel in de hand gaat terug bij de uitleg; daarna legt een rechterklik niets neer
	[Theory]
	[InlineData("wijs Kookvuur", "rklik")]
	[InlineData("toets q", "wacht 0")]
	public void TeruggelegdeStapelLaatGeenAantalInDeHand(string openen, string daarna)
	{
		Commando("geef 21 20");
		Voer(openen, daarna, OvenVak(0), "klik vraagteken", "klik rugzakicoon", Vak(636, 281, "rklik"));
		// Vak(636, 281) is backpack slot 1, which must stay empty after the right-click.
		Assert.Equal(new[] { 21, 0 }, Rugzak.generalInventoryList.Take(2));
		Assert.Equal(new[] { 20, 0 }, Rugzak.aantalGeneralInventoryList.Take(2));
	}

	int Smelt(int erts, int brandstof)
	{
		SmeltOvenScript oven = Script<SmeltOvenScript>("Spel");
		Commando("geef " + erts);
		for (int i = 0; i < 10; i++) Commando("geef " + brandstof);
		// The ore in backpack slot 0 goes to the oven, and the ten fuel items, one per slot, are
		// shift-moved from slots 1 to 10.
		Voer("toets q", OvenVak(0), "klik 422 414", "houd left shift");
		for (int i = 1; i <= 10; i++) Voer(OvenVak(i));
		Voer("los left shift");
		Assert.Equal(10, oven.aantalBrandstof);
		Voer(Gebruik);
		HoudVuurInBand(() => oven.product != 0);
		Voer("klik 526 414", "klik Sluiten");
		// If the product was taken out, only it is left in the backpack, so the first non-empty
		// slot gives its number; otherwise 0 is returned, and the equality check fails.
		return oven.product == 0 ? Rugzak.generalInventoryList.First(item => item != 0) : 0;
	}

	[Fact]
	public void IJzerertsMetSteenkoolWordtStaal()
	{
		Assert.Equal(15, Smelt(11, 20));
	}

	[Fact]
	public void IJzerertsMetHoutWordtIJzer()
	{
		Assert.Equal(12, Smelt(11, 6));
	}

	[Fact]
	public void HouweelHaktErtsUitEenRots()
	{
		SteenScript steen = Script<SteenScript>("Rots1");
		// setData(2) gives the rock iron ore, which one pickaxe hit takes out (item 11).
		steen.setData(2);
		Voer("toets 1", "wijs Rots1", "klik");
		Assert.Equal(11, Rugzak.generalInventoryList[0]);
		Assert.Equal("Je hakte wat ijzererts.", LaatsteChat);
		Assert.Equal(0, steen.KleurGetal);
		Assert.True(Motor.Zoek("Rots1 kaal").activeSelf);
		Assert.False(Motor.Zoek("Rots1 ijzer").activeSelf);
		// A second hit on the now bare rock gives item 1 in the next slot.
		Voer("klik");
		Assert.Equal(1, Rugzak.generalInventoryList[1]);
	}

	[Fact]
	public void GeenErtsZonderHouweelOfBuitenBereik()
	{
		// None of these four combinations of tool, target and distance gives anything.
		Voer("toets 2", "wijs Rots2", "klik");
		Voer("toets 1", "wijs Rots8", "klik");
		Voer("toets 1", "wijs Boom1", "klik");
		Voer("toets 2", "wijs Boom4", "klik");
		Assert.All(Rugzak.generalInventoryList, item => Assert.Equal(0, item));
	}

	[Fact]
	public void BijlHaktHoutEnDeBoomGroeitTerug()
	{
		Voer("toets 2", "wijs Boom1", "klik", "klik", "klik", "klik");
		// Three chops give wood; the fourth gives nothing, because the tree and trunk are gone by
		// then.
		Assert.Equal(new[] { 6, 6, 6, 0 }, Rugzak.generalInventoryList.Take(4));
		Assert.Equal("Je hebt wat hout gehakt.", LaatsteChat);
		Assert.False(Motor.Zoek("Boom1").activeSelf || Motor.Zoek("Stam1").activeSelf);
		// 15.2 seconds is 304 frames, enough for the tree to grow back with one load of wood.
		Voer("wacht 15.2");
		Assert.True(Motor.Zoek("Boom1").activeSelf && Motor.Zoek("Stam1").activeSelf);
		Assert.Equal(1, Script<BijlScript>("Boomplek1").Hout);
	}

	[Fact]
	public void HengelVangtThuisEenVis()
	{
		Voer("toets 4", "klik 100 400");
		int vis = Rugzak.generalInventoryList[0];
		// The catch is chosen at random between the two fish.
		Assert.Contains(vis, new[] { 25, 28 });
		Assert.Equal("Je hebt een " + Script<ItemScript>("Spel").itemNameList[vis] + " gevangen.", LaatsteChat);
	}

	[Fact]
	public void VolleRugzakGeeftGeenVisOfErts()
	{
		for (int i = 0; i < 24; i++) Commando("geef 12");
		Voer("toets 4", "klik 100 400");
		Assert.Equal("Je hebt niet genoeg plaats in je rugzak.", LaatsteChat);
		Voer("toets /", "toets return", "toets 1", "wijs Rots1", "klik");
		Assert.Equal("Je hebt niet genoeg plaats in je rugzak.", LaatsteChat);
		Assert.DoesNotContain(1, Rugzak.generalInventoryList);
	}

	[Fact]
	public void BouwplaatsBouwtHetGekozenHuis()
	{
		Voer("toets b");
		Assert.True(Motor.Zoek("Bouwplaats").activeSelf);
		// Pointing at the site and right-clicking opens the choice; closing it and clicking
		// elsewhere builds nothing and leaves the site standing.
		Voer("wijs Bouwplaats", "rklik", "muis 886 288", "klik Sluiten", "klik 100 100");
		Assert.False(Script<BouwScript>("Spel").bouwHuis);
		Assert.True(Motor.Zoek("Bouwplaats").activeSelf);
		Voer("rklik", "klik bouwBoerenHuis");
		Assert.True(Motor.Zoek("Boerenhuis muren").activeSelf && Motor.Zoek("Boerenhuis schuur").activeSelf);
		Assert.False(Motor.Zoek("Bouwplaats").activeSelf || Motor.Zoek("Houten huis muren").activeSelf);
	}
}

public class TestbeeldTests : Spelen
{
	[Fact]
	public void WritePngSchrijftBeeldEnTekst()
	{
		string map = Path.Combine(appdata, "SwapeCraft", "test");
		spel.Start("writePNG");
		ImageResult beeld = ImageResult.FromMemory(File.ReadAllBytes(Path.Combine(map, "SavedScreen.png")), ColorComponents.RedGreenBlue);
		Assert.Equal(2, beeld.Width);
		Assert.Equal(2, beeld.Height);
		// RGB rows from top to bottom: blue, blue, then red, red; because the stub's SetPixel
		// counts y from the bottom, PNG byte 0 comes from pixels[(2 - 1 - 0) * 2 + 0], that is
		// SetPixel(0, 1).
		Assert.Equal(new byte[] { 0, 0, 255, 0, 0, 255, 255, 0, 0, 255, 0, 0 }, beeld.Data);
		Assert.Equal("SwapeCraft schreef dit testbeeld.", File.ReadAllText(Path.Combine(map, "test.txt")));
		Assert.Contains("OpenURL: file://" + Application.dataPath + "/SwapeCraft SetUp.bat", uit.ToString());
	}
}
