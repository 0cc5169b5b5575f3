// De gastheer van SwapeCraft: doet wat Unity deed. Start met: dotnet run --project example -- [--versie-url URL] [0|2|writePNG]
// en lees een commando per regel (zie README.md).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Drives the stub engine from text commands. Each command changes Input or Motor state and then
/// runs one or more frames.
/// </summary>
public class Gastheer
{
	TextWriter uit;

	public Gastheer(TextWriter uit)
	{
		this.uit = uit;
		// Clears any objects and input left from an earlier host before hooking output and level
		// building into Motor.
		Motor.Leeg();
		Motor.Uitvoer = uit;
		Motor.BouwLevel = Levels.Bouw;
	}

	public bool Gestopt { get { return Motor.Gestopt; } }

	public void Start(string level)
	{
		if (level == "writePNG") Levels.BouwWritePNG();
		else Levels.Bouw(int.Parse(level));
		// One frame runs the new scripts' Start and fills GUI.getekend, so the first "scherm" or
		// "klik" sees the level.
		Frames(1);
	}

	public static void Main(string[] args)
	{
		string level = "0";
		// "--versie-url" takes the next argument as the URL; any other argument is the level, and
		// the last one wins.
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--versie-url") Levels.VersieUrl = args[++i];
			else level = args[i];
		}
		Gastheer gastheer = new Gastheer(Console.Out);
		gastheer.Start(level);
		// Reads commands until input ends or a script stops the engine.
		string regel;
		while (!gastheer.Gestopt && (regel = Console.ReadLine()) != null) gastheer.Voer(regel);
	}

	public void Frames(int aantal)
	{
		for (int i = 0; i < aantal && !Motor.Gestopt; i++) Motor.Frame();
	}

	// Punt op het scherm met de oorsprong linksboven, zoals de GUI telt
	void Muis(float x, float y)
	{
		// GUI y counts down from the top, while Input y counts up from the bottom: with a screen
		// height of 600, y 100 becomes 500.
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
	}

	void Klik(int knop, string[] woorden, string rest)
	{
		// "klik 300 200" moves the mouse to those coordinates. Otherwise the rest is matched
		// against the text or tooltip drawn in the last frame, and the mouse goes to that
		// element's centre.
		if (woorden.Length == 3 && woorden.Skip(1).All(w => float.TryParse(w, out _))) Muis(float.Parse(woorden[1]), float.Parse(woorden[2]));
		else if (rest != "")
		{
			GetekendElement element = GUI.getekend.FirstOrDefault(e => e.tekst == rest || e.tooltip == rest);
			if (element == null)
			{
				uit.WriteLine("Niets op het scherm heet " + rest);
				Frames(1);
				return;
			}
			Muis(element.rect.x + element.rect.width / 2, element.rect.y + element.rect.height / 2);
		}
		// After a move, one frame redraws under the new position. The click is then seen in the
		// next frame, and a second frame shows its result.
		if (rest != "") Frames(1);
		Input.Klik(knop);
		Frames(2);
	}

	public void Voer(string regel)
	{
		string[] woorden = regel.Trim().Split(' ');
		string rest = string.Join(" ", woorden.Skip(1));
		switch (woorden[0])
		{
			// "toets" presses and releases around one frame; "houd" keeps the key held until
			// "los".
			case "toets":
				Input.Druk(rest);
				Frames(1);
				Input.Los(rest);
				break;
			case "houd":
				Input.Druk(rest);
				Frames(1);
				break;
			case "los":
				Input.Los(rest);
				Frames(1);
				break;
			case "klik":
				Klik(0, woorden, rest);
				break;
			case "rklik":
				Klik(1, woorden, rest);
				break;
			case "muis":
				Muis(float.Parse(woorden[1]), float.Parse(woorden[2]));
				Frames(1);
				break;
			case "wijs":
				// An empty name clears the pointed object; the mouse is centred on the screen
				// either way.
				Motor.Aangewezen = rest == "" ? null : Motor.Zoek(rest);
				if (rest != "" && Motor.Aangewezen == null) uit.WriteLine("Geen object " + rest);
				Muis(Screen.width / 2, Screen.height / 2);
				Frames(1);
				break;
			case "typ":
				Input.Typ(rest);
				Frames(1);
				break;
			case "wacht":
				// Seconds become frames: if deltaTime were 0.02, "wacht 1" would run 50 frames.
				Frames((int)Math.Round(float.Parse(rest) / Time.deltaTime));
				break;
			case "scherm":
				// Runs a frame first, so the listing shows the current screen.
				Frames(1);
				foreach (GetekendElement element in GUI.getekend) uit.WriteLine(element);
				break;
			case "toon":
				Frames(1);
				Toon(rest);
				break;
			default:
				uit.WriteLine("Onbekend commando: " + regel);
				Frames(1);
				break;
		}
	}

	void Toon(string naam)
	{
		GameObject o = Motor.Zoek(naam);
		if (o == null)
		{
			uit.WriteLine("Geen object " + naam);
			return;
		}
		uit.WriteLine(o.name + (o.activeSelf ? " actief" : " inactief") + " op " + o.transform.position);
		foreach (Component c in o.Componenten)
		{
			if (c is Transform) continue;
			uit.WriteLine("  " + c.GetType().Name);
			foreach (FieldInfo veld in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				uit.WriteLine("    " + veld.Name + " = " + Waarde(veld.GetValue(c)));
		}
	}

	static string Waarde(object waarde)
	{
		// Destroyed and null objects print "null" through Object's bool conversion.
		if (waarde is UnityEngine.Object) return ((UnityEngine.Object)waarde) ? ((UnityEngine.Object)waarde).name : "null";
		// Strings are IEnumerable too, but they print whole.
		if (waarde is string || !(waarde is IEnumerable)) return waarde == null ? "null" : waarde.ToString();
		object[] reeks = ((IEnumerable)waarde).Cast<object>().ToArray();
		// Shows up to 30 items, each through Waarde: a list of 100 shows 30 items and ", ...
		// (100)".
		string tekst = string.Join(", ", reeks.Take(30).Select(Waarde));
		return "[" + tekst + (reeks.Length > 30 ? ", ... (" + reeks.Length + ")" : "") + "]";
	}
}
