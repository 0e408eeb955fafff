// Stand-in for Boo.Lang.Runtime.RuntimeServices, the operators of Unity's UnityScript (Boo) runtime.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string a, string b) { return string.Concat(a, b); }

		// A destroyed UnityEngine.Object counts as null, as its own == says.
		public static bool EqualityOperator(object a, object b)
		{
			if (a is UnityEngine.Object oa && oa == null) a = null;
			if (b is UnityEngine.Object ob && ob == null) b = null;
			return object.Equals(a, b);
		}
	}
}
