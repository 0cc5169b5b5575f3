// Stand-in voor Unity's directe GUI (GUI, GUIStyle, GUISkin, GUIContent): tekent niets, maar houdt bij wat elk
// frame getekend wordt, zodat de gastheer het scherm kan tonen en een knop kan aanklikken. Geen echte Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GetekendElement
	{
		public string soort;
		public Rect rect;
		public string tekst;
		public string tooltip;
		public string stijl;

		public override string ToString()
		{
			return soort + " (" + rect.x + ", " + rect.y + ", " + rect.width + ", " + rect.height + ") \"" + tekst.Replace("\n", "\\n") + "\"" + (tooltip == null ? "" : " tooltip \"" + tooltip + "\"") + (stijl == null ? "" : " stijl " + stijl);
		}
	}

	public class GUIStyle
	{
		public string name;

		public GUIStyle(string naam)
		{
			name = naam;
		}

		public static implicit operator GUIStyle(string naam)
		{
			return new GUIStyle(naam);
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle("button");
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle FindStyle(string naam)
		{
			return customStyles.FirstOrDefault(s => s.name == naam);
		}
	}

	public class GUIContent
	{
		public string text;
		public string tooltip;

		public GUIContent(string tekst, string tooltip)
		{
			text = tekst;
			this.tooltip = tooltip;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static string tooltip = "";
		public static List<GetekendElement> getekend = new List<GetekendElement>();		// wat het laatste frame tekende
		static bool klikGebruikt;

		internal static void BeginFrame()
		{
			getekend = new List<GetekendElement>();
			klikGebruikt = false;
		}

		static Vector2 Muis { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }

		static void Teken(string soort, Rect rect, string tekst, string tip)
		{
			getekend.Add(new GetekendElement { soort = soort, rect = rect, tekst = tekst ?? "", tooltip = tip });
			if (tip != null && rect.Contains(Muis)) tooltip = tip;
		}

		static string Naam(Texture t)
		{
			return ReferenceEquals(t, null) ? "" : t.name;
		}

		// Waar als de klik van dit frame in de knop ligt en geen eerdere knop hem nam
		static bool Knop(Rect rect, string tekst, GUIStyle stijl)
		{
			Teken("Button", rect, tekst, null);
			if (stijl != null) getekend[getekend.Count - 1].stijl = stijl.name;
			if (Input.klikKnop < 0 || klikGebruikt || !rect.Contains(Muis)) return false;
			klikGebruikt = true;
			return true;
		}

		public static bool Button(Rect rect, string tekst) { return Knop(rect, tekst, null); }
		public static bool Button(Rect rect, string tekst, GUIStyle stijl) { return Knop(rect, tekst, stijl); }
		public static bool Button(Rect rect, Texture beeld) { return Knop(rect, Naam(beeld), null); }
		public static bool Button(Rect rect, Texture beeld, GUIStyle stijl) { return Knop(rect, Naam(beeld), stijl); }

		public static void Label(Rect rect, string tekst) { Teken("Label", rect, tekst, null); }
		/// <summary>
		/// The style is ignored and not recorded here, unlike Unity, which draws the label with it.
		/// </summary>
		public static void Label(Rect rect, string tekst, GUIStyle stijl) { Teken("Label", rect, tekst, null); }
		public static void Label(Rect rect, Texture beeld) { Teken("Label", rect, Naam(beeld), null); }

		public static void Box(Rect rect, string tekst, GUIStyle stijl) { Teken("Box", rect, tekst, null); }
		public static void Box(Rect rect, GUIContent inhoud) { Teken("Box", rect, inhoud.text, inhoud.tooltip); }

		public static void DrawTexture(Rect rect, Texture beeld) { Teken("Texture", rect, Naam(beeld), null); }
		public static void DrawTexture(Rect rect, Texture beeld, ScaleMode schaal) { DrawTexture(rect, beeld); }
		public static void DrawTexture(Rect rect, Texture beeld, ScaleMode schaal, bool alfa, float verhouding) { DrawTexture(rect, beeld); }

		// Het tekstveld krijgt wat dit frame getypt is
		public static string TextField(Rect rect, string tekst)
		{
			tekst = (tekst ?? "") + Input.getypt;
			Input.getypt = "";
			Teken("TextField", rect, tekst, null);
			return tekst;
		}

		/// <summary>
		/// Always returns the value it was given, whereas in Unity dragging the scrollbar changes
		/// it.
		/// </summary>
		public static float VerticalScrollbar(Rect rect, float waarde, float grootte, float boven, float onder)
		{
			Teken("Scrollbar", rect, waarde.ToString(), null);
			return waarde;
		}
	}
}
