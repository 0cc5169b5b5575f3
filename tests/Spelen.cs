// Hulp voor de tests: een gastheer met een eigen appdata-map, die de commando's van het voorbeeld voert.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time because they share static state: Motor, GUI.getekend, Levels.VersieUrl
/// and the environment variable.
/// </summary>
public class Spelen
{
	protected StringWriter uit = new StringWriter();
	protected Gastheer spel;
	/// <summary>
	/// A new folder per test instance, so saves from different tests never meet.
	/// </summary>
	protected string appdata = Path.Combine(Path.GetTempPath(), "swapecraft-test-" + Guid.NewGuid().ToString("N"));

	public Spelen()
	{
		Directory.CreateDirectory(appdata);
		// On Linux, .NET takes the application data folder from XDG_CONFIG_HOME, so the game's
		// saves land under appdata.
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appdata);
		// Keeps the version check on this machine; tests that need an answer replace it with
		// VersieServer.
		Levels.VersieUrl = "http://127.0.0.1:1/SwapeCraftVersie.txt";
		spel = new Gastheer(uit);
	}

	// Het hoofdmenu na het beginscherm, en een nieuw spel op een plek
	protected void Hoofdmenu()
	{
		spel.Start("0");
		// The start screen opens the main menu after 7.5 seconds.
		Voer("wacht 8");
	}

	protected void NieuwSpel(int plek)
	{
		Hoofdmenu();
		Voer("klik Nieuw Spel", "klik Level " + plek);
	}

	protected string Bestand(int plek)
	{
		return Path.Combine(appdata, "SwapeCraft", "saves", "save " + plek, "inv.scd");
	}

	// Een klik op het midden van een vak van 50 bij 50 met de linkerbovenhoek op x, y
	protected static string Vak(float x, float y, string klik = "klik")
	{
		// Vak(422, 399) gives "klik 447 424".
		return klik + " " + (x + 25) + " " + (y + 25);
	}

	protected void Commando(string tekst)
	{
		Voer("toets /", "typ " + tekst, "toets return");
	}

	protected void Voer(params string[] regels)
	{
		foreach (string regel in regels) spel.Voer(regel);
	}

	protected static T Script<T>(string naam) where T : Component
	{
		return Motor.Zoek(naam).GetComponent<T>();
	}

	protected static bool OpScherm(string tekst)
	{
		return GUI.getekend.Any(e => e.tekst == tekst);
	}

	// Een versieserver op deze machine die een getal geeft
	protected static string VersieServer(string getal)
	{
		// Tries ports upward from 18000 until one starts. The server answers a single request and
		// then stops.
		for (int poort = 18000; ; poort++)
		{
			HttpListener server = new HttpListener();
			server.Prefixes.Add("http://127.0.0.1:" + poort + "/");
			try { server.Start(); } catch (HttpListenerException) { continue; }
			Task.Run(() =>
			{
				HttpListenerContext vraag = server.GetContext();
				byte[] antwoord = Encoding.UTF8.GetBytes(getal);
				vraag.Response.OutputStream.Write(antwoord, 0, antwoord.Length);
				vraag.Response.Close();
				server.Stop();
			});
			return "http://127.0.0.1:" + poort + "/SwapeCraftVersie.txt";
		}
	}
}
