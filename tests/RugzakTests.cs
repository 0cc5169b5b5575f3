// Rugzak, voorwerpen gebruiken, gereedschap, chat en commando's, en het HUD
using System.Linq;
using UnityEngine;
using Xunit;

public class RugzakTests : Spelen
{
	InventoryScript Rugzak { get { return Script<InventoryScript>("Spel"); } }
	ChatMenuScript Chat { get { return Script<ChatMenuScript>("Spel"); } }

	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own appdata folder and a
	/// fresh level 2.
	/// </summary>
	public RugzakTests()
	{
		spel.Start("2");
	}

	/// <summary>
	/// Eight slots to a row with a 54-pixel step; for example slot 9 is column 1, row 1, at 474,
	/// 391, which gives "klik 499 416".
	/// </summary>
	static string RugzakVak(int vak, string klik = "klik")
	{
		return Vak(420 + 54 * (vak % 8), 337 + 54 * (vak / 8), klik);
	}

	[Fact]
	public void RugzakPaktLegtWisseltEnLegtTerugBijSluiten()
	{
		Commando("geef 6");
		Commando("geef 25");
		Voer("toets i", RugzakVak(0));
		Assert.True(Rugzak.actief);
		Assert.Equal(6, Rugzak.tijdelijkItem);
		Voer(RugzakVak(5));
		Assert.Equal(new[] { 0, 25, 0, 0, 0, 6 }, Rugzak.generalInventoryList.Take(6));
		// The wood is picked up from slot 5 and clicked onto slot 1, which holds 25: the two swap,
		// so the hand now holds 25 and slot 1 holds the wood.
		Voer(RugzakVak(5), RugzakVak(1));
		Assert.Equal(25, Rugzak.tijdelijkItem);
		Assert.Equal(6, Rugzak.generalInventoryList[1]);
		// The 25 is put down in slot 7 and picked up again; Sluiten then empties the hand and
		// leaves the fish in slot 7.
		Voer(RugzakVak(7), RugzakVak(7), "klik Sluiten");
		Assert.False(Rugzak.actief);
		Assert.Equal(0, Rugzak.tijdelijkItem);
		Assert.Equal(25, Rugzak.generalInventoryList[7]);
		Voer("klik rugzakKnopIMG");
		Assert.True(Rugzak.actief);
		// The wood from slot 1 is swapped with the fish in slot 7; closing with i then puts the
		// held 25 in slot 0, not in slot 1 or slot 7.
		Voer(RugzakVak(1), RugzakVak(7), "toets i");
		Assert.Equal(new[] { 25, 0, 0, 0, 0, 0, 0, 6 }, Rugzak.generalInventoryList.Take(8));
	}

	[Fact]
	public void StapelStoptBijHetMaximumEnHoudtDeRestInDeHand()
	{
		Commando("geef 21 99");
		Commando("geef 21 50");
		// 149 sticks in all; after the right-click slot 1 holds 1, and the left click below tops
		// it up to the cap of 99, which leaves 50 in the hand.
		Voer("toets i", RugzakVak(0), RugzakVak(1, "rklik"));
		Assert.Equal(1, Rugzak.aantalGeneralInventoryList[1]);
		Voer(RugzakVak(1));
		Assert.Equal(99, Rugzak.aantalGeneralInventoryList[1]);
		Assert.Equal(50, Rugzak.dragAantal);
		Assert.Equal(21, Rugzak.tijdelijkItem);
	}

	[Fact]
	public void PrullenbakUitlegEnTabbladen()
	{
		Commando("geef 6");
		Commando("geef 25");
		Voer("toets i", "klik vraagtekenImg", "scherm");
		Assert.Contains(GUI.getekend, e => e.tekst.Contains("Dit is je rugzak"));
		Voer("klik Terug", RugzakVak(1), "klik vraagtekenImg");
		// With an item in the hand, the question mark writes that item's description as the newest
		// chat line, index 49.
		Assert.Equal("Een rauwe baars. Bak hem op het kookvuur.", Chat.ChatRegels[49]);
		Voer("klik prullebakImg");
		Assert.Equal(0, Rugzak.tijdelijkItem);
		Assert.Equal(0, Rugzak.generalInventoryList[1]);
		// The wood goes from slot 0 to the hand, then the magic tab is opened and slot 0 clicked;
		// afterwards the hand is empty and the wood is back in general slot 0.
		Voer(RugzakVak(0), "klik magieImg", RugzakVak(0));
		Assert.Equal(0, Rugzak.tijdelijkItem);
		Assert.Equal(6, Rugzak.generalInventoryList[0]);
		Voer("klik kruidenImg", "klik 472 298", RugzakVak(0));
		Assert.Equal(6, Rugzak.tijdelijkItem);
	}

	[Fact]
	public void VisEtenHersteltEnBijlMaaktStokken()
	{
		Commando("geef 25");
		Commando("geef 6");
		Voer("toets i", RugzakVak(0, "rklik"));
		// Health is 6 at the start (see EtenAlleenMetEenLegeHand), so right-clicking the raw perch
		// adds 1.
		Assert.Equal(7, Script<GezondheidScript>("Spel").levens);
		Assert.Equal(0, Rugzak.generalInventoryList[0]);
		Assert.Equal("De rauwe baars herstelde je een beetje.", Chat.ChatRegels[49]);
		// With the iron axe (61) in the hand, a right-click on the wood in slot 1 turns it into 3
		// of item 21.
		Voer("klik ijzeren bijl", RugzakVak(1, "rklik"));
		Assert.Equal(61, Rugzak.tijdelijkItem);
		Assert.Equal(21, Rugzak.generalInventoryList[1]);
		Assert.Equal(3, Rugzak.aantalGeneralInventoryList[1]);
		Assert.Equal("Je hebt wat stokken gemaakt.", Chat.ChatRegels[49]);
	}

	[Fact]
	public void KruidNoemtZijnEigenNaam()
	{
		// The herb is put straight into the first herb slot, without any chat command.
		Rugzak.herbInventoryList[0] = 501;
		Voer("toets i", "klik kruidenImg", RugzakVak(0, "rklik"));
		Assert.Equal("Het zonnekruid herstelde je een beetje.", Chat.ChatRegels[49]);
		Assert.Equal(0, Rugzak.herbInventoryList[0]);
	}

	[Fact]
	public void EtenAlleenMetEenLegeHand()
	{
		Commando("geef 25");
		Commando("geef 6");
		// The wood in slot 1 is picked up first, so the right-click on the fish in slot 0 with a
		// full hand eats nothing.
		Voer("toets i", RugzakVak(1), RugzakVak(0, "rklik"));
		Assert.Equal(6, Script<GezondheidScript>("Spel").levens);
		Assert.Equal(25, Rugzak.generalInventoryList[0]);
	}

	[Fact]
	public void GereedschapKiezenKleurenZwaaienEnVerplaatsen()
	{
		Voer("toets 1");
		// Key 1 shows only the pickaxe object, and the material given to it is named after level
		// 2's iron.
		Assert.True(Motor.Zoek("Houweel").activeSelf);
		Assert.False(Motor.Zoek("Bijl").activeSelf);
		Assert.Equal("level2IJzer", Script<ToolKleurScript>("Houweel").metaalMaterial.mainTexture.name);
		Voer("klik ijzeren zwaard");
		Assert.True(Motor.Zoek("Zwaard").activeSelf);
		Assert.False(Motor.Zoek("Houweel").activeSelf);
		Voer("klik 100 400");
		// A click in the game area starts a swing (negative angle), and the action has ended one
		// second later.
		Assert.True(Script<ToolActieScript>("Zwaard").hoek < 0);
		Voer("wacht 1");
		Assert.False(Script<ToolActieScript>("Zwaard").actie);
		Voer("toets `");
		Assert.False(Motor.Zoek("Zwaard").activeSelf);
		// Taking the axe from the toolbar into backpack slot 3 empties tools[2]; the click at 640,
		// 675 puts it back there.
		Voer("toets i", "klik ijzeren bijl", RugzakVak(3));
		Assert.Equal(61, Rugzak.generalInventoryList[3]);
		Assert.Equal(0, Script<ToolsScript>("Spel").tools[2]);
		Voer(RugzakVak(3), "klik 640 675");
		Assert.Equal(61, Script<ToolsScript>("Spel").tools[2]);
	}

	[Fact]
	public void ChatCommandos()
	{
		Voer("wacht 0.1");
		Assert.Equal("Welkom in de wereld van SwapeCraft!", Chat.ChatRegels[49]);
		Voer("toets /", "typ zeg hallo allemaal", "klik OK");
		Assert.Equal("hallo allemaal", Chat.ChatRegels[49]);
		Assert.False(Rugzak.menuOpen);
		Commando("geef 6");
		Commando("geef 21 150");
		Commando("geef 3");
		// 150 is capped at 99 in slot 1, and neither the 51 above the cap nor item 3 lands in slot
		// 2.
		Assert.Equal(new[] { 6, 21, 0 }, Rugzak.generalInventoryList.Take(3));
		Assert.Equal(99, Rugzak.aantalGeneralInventoryList[1]);
		Commando("leeg rugzak");
		Assert.All(Rugzak.generalInventoryList, item => Assert.Equal(0, item));
		Commando("geef 21");
		Assert.Equal(21, Rugzak.generalInventoryList[0]);
		// A give with no count gives exactly one.
		Assert.Equal(1, Rugzak.aantalGeneralInventoryList[0]);
		Motor.Zoek("Speler").transform.position = new Vector3(0, 0, 0);
		Commando("home");
		Assert.Equal(Levels.Thuis, Motor.Zoek("Speler").transform.position);
		Commando("help");
		// The help header sits four lines above the newest line, index 49.
		Assert.Equal("Je kunt de volgende commando's gebruiken:", Chat.ChatRegels[45]);
		Voer("toets page up", "toets page up");
		Assert.Equal(2, Chat.slidergetal);
		Voer("toets page down");
		Assert.Equal(1, Chat.slidergetal);
	}

	[Fact]
	public void VolleRugzakNeemtNietsMeer()
	{
		// The later checks need these 24 gives of item 12 to fill all 24 general slots, so that
		// the next item finds no room.
		for (int i = 0; i < 24; i++) Commando("geef 12");
		Commando("geef 6");
		Assert.DoesNotContain(6, Rugzak.generalInventoryList);
	}

	[Fact]
	public void HudHartenEnKnoppen()
	{
		Voer("scherm");
		string[] harten = GUI.getekend.Where(e => e.tekst.Contains("Hart")).Select(e => e.tekst).ToArray();
		// Five hearts, each worth 2 health: 6 health gives three full and two empty hearts.
		Assert.Equal(new[] { "heelHartIMG", "heelHartIMG", "heelHartIMG", "geenHartIMG", "geenHartIMG" }, harten);
		Script<GezondheidScript>("Spel").levens = 3;
		Voer("scherm");
		// With 3 health the first heart is full (2) and the second is half (1).
		Assert.Equal("halfHartIMG", GUI.getekend.Where(e => e.tekst.Contains("Hart")).ElementAt(1).tekst);
		Voer("klik menuKnopIMG");
		Assert.True(OpScherm("Spel Hervatten"));
		Voer("klik Spel Hervatten", "klik rugzakKnopIMG");
		Assert.True(Rugzak.actief);
		Voer("klik rugzakKnopIMG", "klik bouwModeUitIMG");
		Assert.True(Script<HuisScript>("Spel").bouwMode && Motor.Zoek("Bouwplaats").activeSelf);
		Voer("klik bouwModeAanIMG");
		Assert.False(Script<HuisScript>("Spel").bouwMode);
	}
}
