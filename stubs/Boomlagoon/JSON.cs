// Stand-in for the Boomlagoon.JSON library (JSONObject, JSONArray, JSONValue), parsing through System.Text.Json.
using System.Text.Json;

namespace Boomlagoon.JSON
{
	public class JSONValue
	{
		private readonly JsonElement elemento;

		internal JSONValue(JsonElement elemento) { this.elemento = elemento; }

		public JSONObject Obj { get { return elemento.ValueKind == JsonValueKind.Object ? new JSONObject(elemento) : null; } }
	}

	public class JSONObject
	{
		private readonly JsonElement elemento;

		internal JSONObject(JsonElement elemento) { this.elemento = elemento; }

		// Null when the text is not a JSON object.
		public static JSONObject Parse(string texto)
		{
			JsonElement? raiz = JSONLeitor.Ler(texto);
			return raiz.HasValue && raiz.Value.ValueKind == JsonValueKind.Object ? new JSONObject(raiz.Value) : null;
		}

		// As Boomlagoon: a missing key gives an empty string, a value that is not a string gives null.
		public string GetString(string chave)
		{
			if (!elemento.TryGetProperty(chave, out JsonElement valor)) return string.Empty;
			return valor.ValueKind == JsonValueKind.String ? valor.GetString() : null;
		}
	}

	public class JSONArray
	{
		private readonly JsonElement elemento;

		internal JSONArray(JsonElement elemento) { this.elemento = elemento; }

		// Null when the text is not a JSON array.
		public static JSONArray Parse(string texto)
		{
			JsonElement? raiz = JSONLeitor.Ler(texto);
			return raiz.HasValue && raiz.Value.ValueKind == JsonValueKind.Array ? new JSONArray(raiz.Value) : null;
		}

		public int Length { get { return elemento.GetArrayLength(); } }

		public JSONValue this[int indice] { get { return new JSONValue(elemento[indice]); } }
	}

	internal static class JSONLeitor
	{
		internal static JsonElement? Ler(string texto)
		{
			if (texto == null) return null;
			try
			{
				using (JsonDocument documento = JsonDocument.Parse(texto)) return documento.RootElement.Clone();
			}
			catch (JsonException) { return null; }
		}
	}
}
