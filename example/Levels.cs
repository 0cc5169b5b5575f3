// De drie levels van SwapeCraft, in code: wat de scenes en de inspector van Unity gaven.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each level in code by creating GameObjects, adding scripts and filling their fields. The
/// host hands Bouw to Motor.BouwLevel, so a level load requested during a frame comes back here.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Main may replace this with --versie-url before the first level is built. Level0 copies the
	/// value into DownloadVersie at build time, so a later change does not reach an existing
	/// downloader.
	/// </summary>
	public static string VersieUrl = "http://127.0.0.1:8000/SwapeCraftVersie.txt";
	/// <summary>
	/// Spawn point of level 2: the player stands on it, the camera 1.8 higher and the hidden tools
	/// 1.5 higher.
	/// </summary>
	public static Vector3 Thuis = new Vector3(-100, 7.55f, -50);

	/// <summary>
	/// Each check runs on its own; a number other than 0, 1 or 2 builds nothing and raises no
	/// error.
	/// </summary>
	public static void Bouw(int level)
	{
		if (level == 0) Level0();
		if (level == 1) Level1();
		if (level == 2) Level2();
	}

	// Een leeg beeld met een naam, in plaats van de kunst
	static Texture2D Beeld(string naam, int breedte, int hoogte)
	{
		// The GUI stub records a texture by its name when it is drawn, so this name is what the
		// host lists and what "klik" can match.
		Texture2D beeld = new Texture2D(breedte, hoogte);
		beeld.name = naam;
		return beeld;
	}

	static GUISkin Skin()
	{
		GUISkin skin = new GUISkin();
		// The strings become GUIStyles through GUIStyle's implicit conversion, so FindStyle finds
		// exactly these four names and gives null for any other.
		skin.customStyles = new GUIStyle[] { "stacklabel", "lichte box", "duistere knop", "Titel Label Skin" };
		return skin;
	}

	// Vult wat de inspector gaf en nog leeg is: scripts van het object zelf, beelden met de naam van het veld,
	// skins, stijlen, materialen en reeksen van 24 vakken
	static void Inspector(GameObject eigenaar, MonoBehaviour script)
	{
		// DeclaredOnly leaves out public fields inherited from a base script class.
		foreach (FieldInfo veld in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			Type soort = veld.FieldType;
			// Fields already set before the call are kept, which is why the levels assign their
			// own values first. Value-type fields box to a non-null value and are never filled.
			if (veld.GetValue(script) != null) continue;
			// Gets the first live component of that type on the same object, or null when there is
			// none, so links to scripts on other objects must be set by hand.
			if (typeof(Component).IsAssignableFrom(soort)) veld.SetValue(script, eigenaar.GetComponent(soort));
			if (soort == typeof(Texture2D) || soort == typeof(Texture)) veld.SetValue(script, Beeld(veld.Name, 50, 50));
			if (soort == typeof(GUISkin)) veld.SetValue(script, Skin());
			if (soort == typeof(GUIStyle)) veld.SetValue(script, new GUIStyle(veld.Name));
			if (soort == typeof(Material)) veld.SetValue(script, new Material { name = veld.Name });
			// Level2 sets kookitems and smelitems before calling Inspector, so their item ids
			// survive instead of being replaced by these 24 zeros.
			if (soort == typeof(int[])) veld.SetValue(script, new int[24]);
		}
	}

	static void Inspector(GameObject eigenaar)
	{
		// Looks only at the components present now, so call it after every script of the object is
		// added. The Transform is skipped because it is not a MonoBehaviour.
		foreach (Component c in eigenaar.Componenten) if (c is MonoBehaviour) Inspector(eigenaar, (MonoBehaviour)c);
	}

	/// <summary>
	/// Inactive objects still join Motor.Objecten, but the frame loop runs none of their scripts
	/// and FindWithTag skips them until SetActive(true).
	/// </summary>
	static GameObject Object(string naam, float x, float y, float z, bool actief)
	{
		GameObject o = new GameObject(naam);
		o.transform.position = new Vector3(x, y, z);
		o.SetActive(actief);
		return o;
	}

	// De itemtabel naast ItemScript: id, naam, grootste stapel (meer dan 1 stapelt) en uitleg
	public static void LeesItems(ItemScript items)
	{
		// Every line not starting with # needs at least four tab-separated fields: an integer id,
		// a name, the largest stack and an explanation.
		string[] regels = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Assets", "Items.txt"));
		int aantal = 0;
		// The first pass only sizes the arrays to the highest id plus one. For example, ids 0, 3
		// and 7 give 8 slots, and the gaps keep an empty name, stack 0, not stackable and no
		// image.
		foreach (string regel in regels) if (!regel.StartsWith("#")) aantal = Math.Max(aantal, int.Parse(regel.Split('\t')[0]) + 1);
		items.itemNameList = new string[aantal];
		items.itemUitlegList = new string[aantal];
		items.stackItemList = new bool[aantal];
		items.maxStackList = new int[aantal];
		items.itemImageList = new Texture2D[aantal];
		for (int i = 0; i < aantal; i++)
		{
			// The empty strings mark unused ids for the image loop at the end.
			items.itemNameList[i] = "";
			items.itemUitlegList[i] = "";
		}
		foreach (string regel in regels)
		{
			if (regel.StartsWith("#")) continue;
			string[] delen = regel.Split('\t');
			int id = int.Parse(delen[0]);
			items.itemNameList[id] = delen[1];
			items.maxStackList[id] = int.Parse(delen[2]);
			// A largest stack of 64 gives true; a largest stack of 1 gives false.
			items.stackItemList[id] = items.maxStackList[id] > 1;
			// A repeated id overwrites the entry from the earlier line.
			items.itemUitlegList[id] = delen[3];
		}
		// Images are placeholders named after the item, made only for ids that received a name.
		for (int i = 0; i < aantal; i++) if (items.itemNameList[i] != "") items.itemImageList[i] = Beeld(items.itemNameList[i], 50, 50);
	}

	static void Level0()
	{
		GameObject maker = new GameObject("MakerScherm");
		maker.AddComponent<GUITexture>();
		maker.AddComponent<MakerSchermScript>();
		GameObject downloader = new GameObject("Downloader");
		downloader.tag = "Downloader";
		downloader.AddComponent<DownloadVersie>().versienummerURL = VersieUrl;
	}

	static void Level1()
	{
		GameObject menu = new GameObject("Hoofdmenu");
		menu.tag = "HoofdmenuObject";
		HoofdmenuScript hoofdmenu = menu.AddComponent<HoofdmenuScript>();
		// Fills the remaining null fields with placeholders. The lines after it replace what
		// should not be a placeholder, such as the logo at its real size.
		Inspector(menu);
		hoofdmenu.SwapeCraftLogo = Beeld("SwapeCraftLogo", 650, 110);
		// The string turns into a GUIStyle named "dode knop" through the implicit conversion.
		hoofdmenu.FouteKnopStijl = "dode knop";

		// Het versieobject heet fout tot het zich in Start omdoopt; een ouder versieobject ruimt het dan op
		GameObject versie = new GameObject("Versie");
		versie.tag = "FoutVersieObject";
		VersieScript versieScript = versie.AddComponent<VersieScript>();
		versieScript.versieNummerGetal = 4;
		// Set by hand because Inspector only searches the version object's own components and
		// would leave this null.
		versieScript.HoofdmenuScript = hoofdmenu;
		Inspector(versie);
		versieScript.achtergrond = Beeld("updateBeschikbaar", 300, 150);

		GameObject overzet = new GameObject("Overzetten");
		overzet.AddComponent<overzetten>();
		// Both scripts share one object because SendMessage only reaches components of the same
		// object.
		overzet.AddComponent<VersleutelScript>();
	}

	static void Level2()
	{
		// Every game script sits on this one object, so Inspector can link them to each other and
		// SendMessage between them arrives.
		GameObject spel = new GameObject("Spel");
		ItemScript items = spel.AddComponent<ItemScript>();
		// Reads Items.txt now; a missing file or a malformed line throws here and stops the build.
		LeesItems(items);
		spel.AddComponent<saveinv>();
		spel.AddComponent<VersleutelScript>();
		InventoryScript rugzak = spel.AddComponent<InventoryScript>();
		ToolsScript tools = spel.AddComponent<ToolsScript>();
		spel.AddComponent<ChatMenuScript>();
		spel.AddComponent<CommandoScript>();
		spel.AddComponent<GebruikScript>();
		spel.AddComponent<GezondheidScript>();
		spel.AddComponent<EscapeMenuScript>();
		IGMenuScript hud = spel.AddComponent<IGMenuScript>();
		KastScript kast = spel.AddComponent<KastScript>();
		KokenScript koken = spel.AddComponent<KokenScript>();
		SmeltOvenScript smeltOven = spel.AddComponent<SmeltOvenScript>();
		MijnenScript mijnen = spel.AddComponent<MijnenScript>();
		HuisScript huis = spel.AddComponent<HuisScript>();
		BouwScript bouw = spel.AddComponent<BouwScript>();
		HengelScript hengel = spel.AddComponent<HengelScript>();
		// Set before Inspector so the int[] fill leaves them alone; the numbers are item ids from
		// the item table.
		koken.kookitems = new int[] { 25, 28 };
		smeltOven.smelitems = new int[] { 11, 13 };
		kast.objectnaam = "Kast";
		Inspector(spel);
		// Cleared after Inspector, which fills any null field of a type it knows.
		rugzak.dragItem = null;
		kast.dragItem = null;
		// These replace the 50×50 placeholders with backgrounds at their drawn size.
		hud.achtergrond = Beeld("achtergrond", 200, 100);
		rugzak.rugzakAchtergrond = Beeld("rugzakAchtergrond", 690, 400);
		rugzak.legeAchtergrond = Beeld("legeAchtergrond", 690, 400);
		kast.achtergrond = Beeld("kastAchtergrond", 460, 430);
		koken.achtergrond = Beeld("kookAchtergrond", 560, 300);

		GameObject speler = Object("Speler", Thuis.x, Thuis.y, Thuis.z, true);
		rugzak.volgMuisObjectPlayer = speler.AddComponent<MouseLook>();
		rugzak.beweegScript = speler.AddComponent<FPSInputController>();
		// The camera is its own object 1.8 above the spawn, tilted 30 degrees about x. The player
		// and the camera each get a MouseLook, and both are handed to the inventory.
		GameObject camera = Object("SpelerCamera", Thuis.x, Thuis.y + 1.8f, Thuis.z, true);
		camera.transform.eulerAngles = new Vector3(30, 0, 0);
		rugzak.volgMuisObjectCamera = camera.AddComponent<MouseLook>();

		// De gereedschappen in de hand van de speler, elk met zijn kleuren
		GameObject[] gereedschap = new GameObject[5];
		string[] namen = { "Houweel", "Bijl", "Zwaard", "Hengel", "Strijdbijl" };
		ToolActieScript[] acties = new ToolActieScript[5];
		ToolKleurScript[] kleuren = new ToolKleurScript[5];
		for (int i = 0; i < 5; i++)
		{
			gereedschap[i] = Object(namen[i], Thuis.x, Thuis.y + 1.5f, Thuis.z, false);
			acties[i] = gereedschap[i].AddComponent<ToolActieScript>();
			// The fishing rod (index 3) gets only an action script, so kleuren[3] stays null and
			// no rod colour script is passed to ToolsScript.
			if (i == 3) continue;
			kleuren[i] = gereedschap[i].AddComponent<ToolKleurScript>();
			kleuren[i].heeftHandvat = true;
			// Must come before the renames: it creates the materials named after the field, which
			// then become names such as "Bijl metaal" and "Bijl handvat".
			Inspector(gereedschap[i]);
			kleuren[i].metaalMaterial.name = namen[i] + " metaal";
			kleuren[i].handvatMaterial.name = namen[i] + " handvat";
		}
		tools.houweelObject = gereedschap[0];
		tools.bijlObject = gereedschap[1];
		tools.zwaardObject = gereedschap[2];
		tools.hengelObject = gereedschap[3];
		tools.strijdbijlObject = gereedschap[4];
		tools.houweelScript = acties[0];
		tools.bijlScript = acties[1];
		tools.zwaardScript = acties[2];
		tools.hengelScript = acties[3];
		tools.strijdbijlScript = acties[4];
		tools.houweelKleurScript = kleuren[0];
		tools.bijlKleurScript = kleuren[1];
		tools.zwaardKleurScript = kleuren[2];
		tools.strijdbijlKleurScript = kleuren[4];

		hengel.Speler = speler;
		hengel.Hengel = gereedschap[3];
		hengel.SpelerCamera = camera;
		hengel.ZeeHoogte = 75;
		// CommandoScript was added without a variable, so it is looked up on the object.
		spel.GetComponent<CommandoScript>().Speler = speler;

		// Both stations stand a few units from home and point back at the panel scripts on Spel.
		Object("Kast", -96, 7.5f, -52, true).AddComponent<ActiveerKastScript>().KastScript = kast;
		Object("Kookvuur", -104, 7.5f, -52, true).AddComponent<ActiveerKokenScript>().KokenScript = koken;

		// De bouwplaats en de delen van de huizen staan pas als er gebouwd wordt
		GameObject bouwplaats = Object("Bouwplaats", -80, 7.5f, -40, false);
		bouwplaats.AddComponent<BouwPlaatsScript>().BouwScript = bouw;
		huis.LegeBouwplaats = bouwplaats;
		// Each house's parts share the building site's spot and start hidden. The roofs sit at
		// height 10, above the walls at 7.5.
		huis.SimpelHoutenHuis = new GameObject[] { Object("Houten huis muren", -80, 7.5f, -40, false), Object("Houten huis dak", -80, 10, -40, false) };
		huis.BoerenHuis = new GameObject[] { Object("Boerenhuis muren", -80, 7.5f, -40, false), Object("Boerenhuis dak", -80, 10, -40, false), Object("Boerenhuis schuur", -75, 7.5f, -40, false) };
		huis.StenenHuis = new GameObject[] { Object("Stenen huis muren", -80, 7.5f, -40, false), Object("Stenen huis dak", -80, 10, -40, false) };

		// Bomen: het script staat op de plek, zodat het blijft lopen als de boom weg is
		float[,] bomen = { { -95, -45 }, { -92, -56 }, { -106, -44 }, { -130, -50 } };
		// The tree count follows the rows of bomen; add a row to add a tree.
		for (int i = 0; i < bomen.GetLength(0); i++)
		{
			GameObject boom = Object("Boom" + (i + 1), bomen[i, 0], 7.5f, bomen[i, 1], true);
			// Each tree has three objects at one spot: the tree itself, the Boomplek carrying
			// BijlScript, and the Stam.
			BijlScript bijlScript = Object("Boomplek" + (i + 1), bomen[i, 0], 7.5f, bomen[i, 1], true).AddComponent<BijlScript>();
			bijlScript.Inventory = rugzak;
			bijlScript.ChatMenuScript = spel.GetComponent<ChatMenuScript>();
			bijlScript.Speler = speler;
			bijlScript.Locatie = boom;
			bijlScript.Boom = boom;
			bijlScript.Stam = Object("Stam" + (i + 1), bomen[i, 0], 7.5f, bomen[i, 1], true);
			bijlScript.Bijl = gereedschap[1];
			// i % 3 cycles the wood type, so trees 1 to 4 get 6, 7, 8 and 6.
			bijlScript.TypeHout = 6 + i % 3;
			boom.AddComponent<ProductColliderScript>().BoomScript = bijlScript;
		}

		// Rotsen rond het huis; de laatste ligt te ver weg om vanaf huis te hakken
		float[,] rotsen = { { -95, -50 }, { -105, -50 }, { -100, -45 }, { -100, -55 }, { -93, -43 }, { -107, -57 }, { -92, -52 }, { -120, -50 } };
		// Sized to the eight rows of rotsen, with one SteenScript per rock in order.
		mijnen.Stenen = new SteenScript[rotsen.GetLength(0)];
		for (int i = 0; i < rotsen.GetLength(0); i++)
		{
			string naam = "Rots" + (i + 1);
			GameObject rots = Object(naam, rotsen[i, 0], 7.5f, rotsen[i, 1], true);
			SteenScript steen = rots.AddComponent<SteenScript>();
			steen.MiningScript = mijnen;
			steen.Speler = speler;
			// Alternates by index: Rots1 is grijs, Rots2 bruin, Rots3 grijs, and so on.
			steen.steenKleur = i % 2 == 0 ? "grijs" : "bruin";
			// Each rock gets four look objects at its spot. Only the kaal one starts active; the
			// kolen, ijzer and goud ones start hidden.
			steen.GeenErtsen = new GameObject[] { Object(naam + " kaal", rotsen[i, 0], 7.5f, rotsen[i, 1], true) };
			steen.KolenErtsen = new GameObject[] { Object(naam + " kolen", rotsen[i, 0], 7.5f, rotsen[i, 1], false) };
			steen.IJzerErtsen = new GameObject[] { Object(naam + " ijzer", rotsen[i, 0], 7.5f, rotsen[i, 1], false) };
			steen.GoudErtsen = new GameObject[] { Object(naam + " goud", rotsen[i, 0], 7.5f, rotsen[i, 1], false) };
			ProductColliderScript product = rots.AddComponent<ProductColliderScript>();
			// Marks the collider as a rock's rather than a tree's and links it to this rock's
			// SteenScript.
			product.Boom = false;
			product.Rots = true;
			product.SteenScript = steen;
			mijnen.Stenen[i] = steen;
		}
	}

	/// <summary>
	/// Builds the "writePNG" start: one object with the writePNG script, given red and blue colours
	/// and a text.
	/// </summary>
	public static void BouwWritePNG()
	{
		writePNG script = new GameObject("writePNG").AddComponent<writePNG>();
		script.color1 = new Color(1, 0, 0, 1);
		script.color2 = new Color(0, 0, 1, 1);
		script.tekst = "SwapeCraft schreef dit testbeeld.";
	}
}
