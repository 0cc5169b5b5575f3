// Stand-in voor UnityEngine's Input, KeyCode en Event: toetsen die dit frame neergaan en die vastgehouden
// worden, de muis en getypte tekst, door de gastheer gezet. Geen echte Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Only nine keys exist here; Unity's KeyCode has many more.
	/// </summary>
	public enum KeyCode { Mouse0, Mouse1, LeftShift, RightShift, Escape, PageUp, PageDown, Slash, Return }

	public static class Input
	{
		public static Vector3 mousePosition;			// oorsprong linksonder, zoals in Unity
		static HashSet<string> neer = new HashSet<string>();
		static HashSet<string> vast = new HashSet<string>();
		internal static string getypt = "";
		internal static int klikKnop = -1;

		public static bool GetKeyDown(string naam)
		{
			return neer.Contains(naam);
		}

		public static bool GetKeyDown(KeyCode toets)
		{
			return neer.Contains(Naam(toets));
		}

		public static bool GetKey(KeyCode toets)
		{
			return vast.Contains(Naam(toets));
		}

		static string Naam(KeyCode toets)
		{
			switch (toets)
			{
				case KeyCode.Mouse0: return "mouse 0";
				case KeyCode.Mouse1: return "mouse 1";
				case KeyCode.LeftShift: return "left shift";
				case KeyCode.RightShift: return "right shift";
				case KeyCode.PageUp: return "page up";
				case KeyCode.PageDown: return "page down";
				case KeyCode.Slash: return "/";
				default: return toets.ToString().ToLower();
			}
		}

		// Voor de gastheer
		public static void Druk(string naam)
		{
			neer.Add(naam);
			vast.Add(naam);
		}

		public static void Los(string naam)
		{
			vast.Remove(naam);
		}

		public static void Klik(int knop)
		{
			klikKnop = knop;
			Druk("mouse " + knop);
		}

		public static void Typ(string tekst)
		{
			getypt += tekst;
		}

		internal static void EindeFrame()
		{
			neer.Clear();
			vast.Remove("mouse 0");
			vast.Remove("mouse 1");
			klikKnop = -1;
			getypt = "";
		}

		internal static void Leeg()
		{
			EindeFrame();
			vast.Clear();
		}
	}

	public class Event
	{
		public int button;

		public static Event current { get { return new Event { button = Input.klikKnop < 0 ? 0 : Input.klikKnop }; } }
	}
}
