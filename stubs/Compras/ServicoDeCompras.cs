// Stand-in for the platform's in-app purchase service: a catalogue of its own, every purchase unpaid unless a test marks the next one paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Compras
{
	public static class ServicoDeCompras
	{
		private static List<(string label, string nome, string preco)> catalogo;
		private static readonly List<string> comprados = new List<string>();
		private static bool proximaCompraPaga;

		public static bool Conectado { get; private set; }

		public static bool Conectar()
		{
			Conectado = true;
			return true;
		}

		public static void Desconectar() { Conectado = false; }

		// Catalogue entries for the labels asked that it knows, in the order asked; none when not connected.
		public static List<(string label, string nome, string preco)> Consultar(IEnumerable<string> labels)
		{
			List<(string label, string nome, string preco)> resultado = new List<(string label, string nome, string preco)>();
			if (!Conectado || labels == null) return resultado;
			foreach (string label in labels)
				foreach (var item in Catalogo()) if (item.label == label) resultado.Add(item);
			return resultado;
		}

		// Unpaid (cancelled) unless MarcarProximaCompraPaga was called since the last purchase; a paid label becomes owned.
		public static bool Comprar(string label)
		{
			bool paga = proximaCompraPaga;
			proximaCompraPaga = false;
			if (!paga || !Conectado || !Catalogo().Any(item => item.label == label)) return false;
			if (!comprados.Contains(label)) comprados.Add(label);
			return true;
		}

		public static IEnumerable<string> Comprados() { return comprados.ToList(); }

		public static bool Consumir(string label) { return comprados.Remove(label); }

		// Test hooks: the only ways to get a paid purchase or an owned product.
		public static void MarcarProximaCompraPaga() { proximaCompraPaga = true; }

		public static void AdicionarComprado(string label) { if (!comprados.Contains(label)) comprados.Add(label); }

		public static void Reiniciar()
		{
			comprados.Clear();
			proximaCompraPaga = false;
			Conectado = false;
		}

		private static List<(string label, string nome, string preco)> Catalogo()
		{
			if (catalogo != null) return catalogo;
			catalogo = new List<(string label, string nome, string preco)>();
			string caminho = Path.Combine(AppContext.BaseDirectory, "Compras", "catalogo.xml");
			if (File.Exists(caminho))
				foreach (XElement p in XDocument.Load(caminho).Root.Elements("Produto"))
					catalogo.Add(((string)p.Attribute("label"), (string)p.Attribute("nome"), (string)p.Attribute("preco")));
			return catalogo;
		}
	}
}
