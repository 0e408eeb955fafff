// Stand-in for UnityScript.Lang.UnityBuiltins, the global functions of Unity's UnityScript runtime.
using System.Globalization;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string texto) { return int.Parse(texto, CultureInfo.InvariantCulture); }

		public static float parseFloat(string texto) { return float.Parse(texto, CultureInfo.InvariantCulture); }
	}
}
