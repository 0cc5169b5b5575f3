// Stand-in voor UnityScript.Lang (UnityBuiltins en Extensions) uit de runtime van UnityScript: alleen wat de scripts aanroepen.
using System;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		// Zoals parseInt in JavaScript: het gehele getal vooraan de tekst, anders 0
		public static int parseInt(string tekst)
		{
			tekst = (tekst ?? "").Trim();
			int lengte = tekst.StartsWith("-") || tekst.StartsWith("+") ? 1 : 0;
			while (lengte < tekst.Length && char.IsDigit(tekst[lengte])) lengte++;
			int getal;
			return int.TryParse(tekst.Substring(0, lengte), out getal) ? getal : 0;
		}
	}

	public static class Extensions
	{
		public static int get_length(Array reeks)
		{
			return reeks.Length;
		}
	}
}
