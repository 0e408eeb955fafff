// Stand-in for UnityScript.Lang.Array, the growable list of Unity's UnityScript runtime.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		private readonly List<object> itens = new List<object>();

		public Array() { }

		public Array(IEnumerable itens)
		{
			if (itens != null) foreach (object item in itens) this.itens.Add(item);
		}

		// Writing past the end grows the list, filling the gap with null; reading past it throws.
		public object this[int indice]
		{
			get { return itens[indice]; }
			set
			{
				while (itens.Count <= indice) itens.Add(null);
				itens[indice] = value;
			}
		}

		public int length { get { return itens.Count; } }

		public int Push(object item)
		{
			itens.Add(item);
			return itens.Count;
		}

		public void Sort(Comparison<object> comparacao) { itens.Sort(comparacao); }

		public System.Array ToBuiltin(Type tipo)
		{
			System.Array resultado = System.Array.CreateInstance(tipo, itens.Count);
			for (int i = 0; i < itens.Count; i++) resultado.SetValue(itens[i], i);
			return resultado;
		}

		public IEnumerator GetEnumerator() { return itens.GetEnumerator(); }
	}
}
