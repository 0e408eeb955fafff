// Stand-in for the Unity engine: Resources, loading the files under Motor.PastaRecursos, with the reader of the plain-XML .prefab form.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace UnityEngine {
	public static class Resources {
		// One asset per file: loading the same path again gives the same object.
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>(StringComparer.Ordinal);
		internal static void Reiniciar() => cache.Clear();
		static string Raiz => Motor.PastaRecursos ?? Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string caminho) => Candidatos(caminho).Select(Carregar).FirstOrDefault(a => a != null);
		public static Object Load(string caminho, Type tipo) => Candidatos(caminho).Select(Carregar).FirstOrDefault(a => tipo.IsInstanceOfType(a));
		// The assets directly in the folder, sorted by file name.
		public static Object[] LoadAll(string pasta) {
			string dir = Pasta(pasta);
			if (dir == null) return new Object[0];
			return Arquivos(dir).Select(Carregar).Where(a => a != null).ToArray();
		}

		static IEnumerable<string> Arquivos(string dir) =>
			Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta")).OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal);
		// A folder under the root; each name matched exactly, else ignoring case.
		static string Pasta(string relativo) {
			string atual = Raiz;
			if (!Directory.Exists(atual)) return null;
			foreach (string parte in relativo.Split('/', '\\').Where(p => p.Length > 0)) {
				string exato = Path.Combine(atual, parte);
				atual = Directory.Exists(exato) ? exato
					: Directory.GetDirectories(atual).FirstOrDefault(d => string.Equals(Path.GetFileName(d), parte, StringComparison.OrdinalIgnoreCase));
				if (atual == null) return null;
			}
			return atual;
		}
		// The files <root>/<path>.<any extension>.
		static IEnumerable<string> Candidatos(string caminho) {
			caminho = (caminho ?? "").Replace('\\', '/').Trim('/');
			int i = caminho.LastIndexOf('/');
			string dir = Pasta(i < 0 ? "" : caminho.Substring(0, i)), nome = caminho.Substring(i + 1);
			if (dir == null || nome.Length == 0) return new string[0];
			var arquivos = Arquivos(dir).ToList();
			return arquivos.Where(f => Path.GetFileNameWithoutExtension(f) == nome)
				.Concat(arquivos.Where(f => Path.GetFileNameWithoutExtension(f) != nome && string.Equals(Path.GetFileNameWithoutExtension(f), nome, StringComparison.OrdinalIgnoreCase)));
		}

		static Object Carregar(string arquivo) {
			if (cache.TryGetValue(arquivo, out var pronto)) return pronto;
			string nome = Path.GetFileNameWithoutExtension(arquivo), ext = Path.GetExtension(arquivo).ToLowerInvariant();
			Object asset;
			if (ext == ".xml" || ext == ".txt")
				asset = new TextAsset { name = nome, text = File.ReadAllText(arquivo) };
			else if (ext == ".prefab")
				asset = new LeitorDePrefab(arquivo).Ler(nome);
			else {
				Type tipo = TipoDaExtensao(ext);
				// Any extension not listed in TipoDaExtensao gives null here, so a .bytes or .json
				// file does not load; Unity loads those as TextAssets.
				if (tipo == null) return null;
				// The file's contents are never read: an image, sound or material loads as an
				// empty object that only carries the file name, whereas Unity loads the real data.
				asset = (Object) Activator.CreateInstance(tipo);
				asset.name = nome;
			}
			return cache[arquivo] = asset;
		}
		static Type TipoDaExtensao(string ext) {
			switch (ext) {
				case ".guiskin": return typeof(GUISkin);
				case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": return typeof(Texture2D);
				case ".wav": case ".ogg": case ".mp3": case ".aif": return typeof(AudioClip);
				case ".mat": return typeof(Material);
				default: return null;
			}
		}
	}

	// <GameObject name position> holding one element per component (its type
	// name; attributes set its fields or settable properties) and child <GameObject> elements. The result is
	// an inactive template, outside the scene, that Instantiate copies.
	class LeitorDePrefab {
		readonly string arquivo;
		readonly List<GameObject> objetos = new List<GameObject>();   // depth-first, root first
		static CultureInfo Inv => CultureInfo.InvariantCulture;
		internal LeitorDePrefab(string arquivo) { this.arquivo = arquivo; }

		Exception Erro(string texto) => new InvalidDataException("prefab " + arquivo + ": " + texto);

		internal GameObject Ler(string nomePadrao) {
			XElement raiz = XDocument.Load(arquivo).Root;
			if (raiz.Name.LocalName != "GameObject") throw Erro("the root element must be <GameObject>");
			var componentes = new List<(Component c, XElement e)>();
			GameObject Criar(XElement e, Transform pai) {
				var g = new GameObject((string) e.Attribute("name") ?? nomePadrao, true);
				objetos.Add(g);
				if (pai != null) { g.transform.pai = pai; pai.filhos.Add(g.transform); }
				foreach (var a in e.Attributes()) {
					switch (a.Name.LocalName) {
						case "name": break;
						case "position": g.transform.lp = (Vector3) Converter(a.Value, typeof(Vector3)); break;
						default: throw Erro("unknown GameObject attribute " + a.Name.LocalName);
					}
				}
				foreach (var filho in e.Elements()) {
					string nome = filho.Name.LocalName;
					if (nome == "GameObject") { Criar(filho, g.transform); continue; }
					Type tipo = Motor.Tipo(nome);
					if (tipo == null || !typeof(Component).IsAssignableFrom(tipo)) throw Erro("unknown component type " + nome);
					componentes.Add((g.AddComponent(tipo), filho));
				}
				return g;
			}
			GameObject resultado = Criar(raiz, null);
			// Fields are set once the whole tree exists, so that they may name any object in it.
			foreach (var (c, e) in componentes)
				foreach (var a in e.Attributes()) Definir(c, a.Name.LocalName, a.Value);
			return resultado;
		}

		void Definir(object alvo, string membro, string valor) {
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = alvo.GetType(); t != null; t = t.BaseType) {
				var f = t.GetField(membro, flags);
				if (f != null) { f.SetValue(alvo, Converter(valor, f.FieldType)); return; }
				var p = t.GetProperty(membro, flags);
				if (p != null && p.CanWrite) { p.SetValue(alvo, Converter(valor, p.PropertyType)); return; }
			}
			throw Erro(alvo.GetType().Name + " has no field or settable property " + membro);
		}

		object Converter(string v, Type t) {
			try {
				if (t == typeof(string)) return v;
				if (t == typeof(int)) return int.Parse(v, Inv);
				if (t == typeof(bool)) return bool.Parse(v);
				if (t.IsEnum) return Enum.Parse(t, v);
				if (t == typeof(Vector3)) {
					float[] n = v.Split(',').Select(s => float.Parse(s.Trim(), Inv)).ToArray();
					float N(int i) => i < n.Length ? n[i] : 0;
					return new Vector3(N(0), N(1), N(2));
				}
				if (t.IsArray) {
					Type et = t.GetElementType();
					string[] partes = v.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
					var lista = Array.CreateInstance(et, partes.Length);
					for (int i = 0; i < partes.Length; i++) lista.SetValue(Converter(partes[i], et), i);
					return lista;
				}
				if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) {
					if (v.Length == 0) return null;
					GameObject g = objetos.FirstOrDefault(o => o.name == v);
					if (g is null) throw Erro("no object named " + v + " in the prefab");
					if (t == typeof(GameObject)) return g;
					return g.GetComponent(t) ?? throw Erro("object " + v + " has no " + t.Name);
				}
				if (typeof(Object).IsAssignableFrom(t)) {
					if (v.Length == 0) return null;
					Object asset = Resources.Load(v, t);
					if (asset != null) return asset;
					asset = (Object) Activator.CreateInstance(t);
					asset.name = v.Substring(v.LastIndexOf('/') + 1);
					return asset;
				}
			} catch (FormatException e) {
				throw Erro("cannot read \"" + v + "\" as " + t.Name + " (" + e.Message + ")");
			} catch (ArgumentException e) {
				throw Erro("cannot read \"" + v + "\" as " + t.Name + " (" + e.Message + ")");
			}
			throw Erro("cannot set a " + t.Name + " from an attribute");
		}
	}
}
