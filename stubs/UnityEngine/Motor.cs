// Stand-in voor de lus van de Unity-engine: een aanroep van Frame() is een frame. Geen echte Unity;
// de gastheer (example/) bouwt de levels en leest wat hier gemeld wordt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		public static List<GameObject> Objecten = new List<GameObject>();
		public static TextWriter Uitvoer = Console.Out;
		public static Action<int> BouwLevel;
		public static GameObject Aangewezen;		// het object waar de muis op wijst
		public static int FrameNummer;
		public static bool Gestopt;
		internal static int teLadenLevel = -1;

		// Alles weg, voor een nieuwe start
		public static void Leeg()
		{
			Objecten.Clear();
			Aangewezen = null;
			teLadenLevel = -1;
			Gestopt = false;
			Input.Leeg();
		}

		public static GameObject Zoek(string naam)
		{
			return Objecten.FirstOrDefault(o => o && o.name == naam);
		}

		public static void Frame()
		{
			FrameNummer++;
			List<GameObject> objecten = Objecten.ToList();
			foreach (MonoBehaviour b in Levend(objecten, false))
			{
				b.gestart = true;
				System.Collections.IEnumerator routine = Roep(b, "Start") as System.Collections.IEnumerator;
				if (routine != null) b.StartCoroutine(routine);
			}
			foreach (MonoBehaviour b in Levend(objecten, true)) Roep(b, "FixedUpdate");
			if (Aangewezen) foreach (MonoBehaviour b in Levend(new List<GameObject> { Aangewezen }, true)) Roep(b, "OnMouseOver");
			foreach (MonoBehaviour b in Levend(objecten, true)) Roep(b, "Update");
			foreach (MonoBehaviour b in Levend(objecten, true)) foreach (Coroutine c in b.coroutines.ToList()) c.Frame(b);
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Levend(objecten, true))
			{
				GUI.tooltip = "";
				Roep(b, "OnGUI");
			}
			Input.EindeFrame();
			Objecten.RemoveAll(o => o.vernietigd);
			if (teLadenLevel >= 0)
			{
				int level = teLadenLevel;
				teLadenLevel = -1;
				foreach (GameObject o in Objecten) if (!o.blijft) Object.Destroy(o);
				Objecten.RemoveAll(o => o.vernietigd);
				Aangewezen = null;
				Uitvoer.WriteLine("Level " + level + " geladen");
				BouwLevel(level);
			}
		}

		// Levende, actieve objecten en hun aanstaande gedragingen; gestart: alleen die al gestart zijn
		static IEnumerable<MonoBehaviour> Levend(List<GameObject> objecten, bool gestart)
		{
			foreach (GameObject o in objecten)
				foreach (Component c in o.componenten.ToList())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && o && o.actief && b && b.enabled && b.gestart == gestart) yield return b;
				}
		}

		static object Roep(MonoBehaviour b, string methodeNaam)
		{
			MethodInfo m = b.GetType().GetMethod(methodeNaam, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
			return m == null ? null : Roep(b, m, new object[0]);
		}

		internal static object Roep(Component c, MethodInfo m, object[] waarden)
		{
			try
			{
				return m.Invoke(c, waarden);
			}
			catch (TargetInvocationException e)
			{
				Meld(c, m.Name, e.InnerException);
				return null;
			}
		}

		// Een fout in een script komt in de console, zoals bij Unity; het frame gaat door
		internal static void Meld(Component c, string methodeNaam, Exception e)
		{
			Uitvoer.WriteLine(e.GetType().Name + ": " + e.Message + " (" + c.GetType().Name + "." + methodeNaam + ")");
		}
	}
}
