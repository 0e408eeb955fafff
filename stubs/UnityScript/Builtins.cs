// Stand-in for Boo.Lang.Builtins, the global functions of Unity's UnityScript (Boo) runtime.
namespace Boo.Lang
{
	public static class Builtins
	{
		public static void print(object valor) { UnityEngine.Motor.Escrever(valor == null ? string.Empty : valor.ToString()); }
	}
}
