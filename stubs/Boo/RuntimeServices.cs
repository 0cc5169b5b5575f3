// Stand-in voor Boo.Lang.Runtime.RuntimeServices uit de runtime van UnityScript: alleen wat de scripts aanroepen.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Bij UnityScript is + met een tekst altijd aaneenrijgen
		public static string op_Addition(object links, object rechts)
		{
			return Convert.ToString(links) + Convert.ToString(rechts);
		}

		public static int UnboxInt32(object waarde)
		{
			return Convert.ToInt32(waarde);
		}

		public static bool ToBool(object waarde)
		{
			return waarde is bool ? (bool)waarde : waarde != null;
		}
	}
}
