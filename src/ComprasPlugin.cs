using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using Compras;
using UnityEngine;

/// <summary>
/// The game's bridge to the platform's purchase service. Every answer goes to the store object
/// given to Inicializar as a message (SendMessage), as the native plug-ins do.
/// </summary>
[Serializable()]
public class ComprasPlugin
{
	private static string nomeObjeto;

	private static Produto ultimaCompra;

	public static void Inicializar(string _nomeObjeto)
	{
		nomeObjeto = _nomeObjeto;
		Responder(ServicoDeCompras.Conectar() ? "ConectouAoServico" : "NaoConectouAoServico", string.Empty);
	}

	public static void Encerrar()
	{
		ServicoDeCompras.Desconectar();
	}

	/// <summary>
	/// Answers a JSON array of {"label","name","price"}, the form MenuLoja.RecebeuDisponiveis reads.
	/// </summary>
	public static void GetProdutosDisponiveis(Produto[] produtos)
	{
		if (!ServicoDeCompras.Conectado || produtos == null)
		{
			Responder("NaoRecebeuDisponiveis", string.Empty);
			return;
		}
		List<string> labels = new List<string>();
		foreach (Produto produto in produtos)
			labels.Add(produto.codigoPSM);
		List<Dictionary<string, string>> encontrados = new List<Dictionary<string, string>>();
		foreach ((string label, string nome, string preco) item in ServicoDeCompras.Consultar(labels))
		{
			Dictionary<string, string> json = new Dictionary<string, string>();
			json["label"] = item.label;
			json["name"] = item.nome;
			json["price"] = item.preco;
			encontrados.Add(json);
		}
		if (encontrados.Count == 0)
			Responder("NaoRecebeuDisponiveis", string.Empty);
		else
			Responder("RecebeuDisponiveis", JsonSerializer.Serialize(encontrados));
	}

	/// <summary>
	/// On this platform SucessoNaCompra carries the plain label (codigoPSM).
	/// </summary>
	public static void Comprar(Produto produto)
	{
		string label = produto.codigoPSM;
		if (!produto.consumoImediato && JaComprado(label))
		{
			Responder("ProdutoJaAdquirido", label);
			return;
		}
		ultimaCompra = produto;
		bool paga = ServicoDeCompras.Conectado && ServicoDeCompras.Comprar(label);
		GameObject objeto = ObjetoDaLoja();
		if (objeto != null)
			((MonoBehaviour)objeto.GetComponent(typeof(MenuLoja))).StartCoroutine(ResponderAoFecharDialogo(paga ? "SucessoNaCompra" : "ErroNoPlugin", label));
	}

	/// <summary>
	/// The service's purchase dialog answers when it closes, a second of real time later (the game may be paused), as
	/// native messages arrive: never within the call, so the store shows its working message meanwhile.
	/// </summary>
	private static IEnumerator ResponderAoFecharDialogo(string metodo, string msg)
	{
		float fim = Time.realtimeSinceStartup + 1;
		while (Time.realtimeSinceStartup < fim)
			yield return null;
		Responder(metodo, msg);
	}

	public static void GetProdutosComprados()
	{
		string comprados = string.Join(",", ServicoDeCompras.Comprados());
		Responder(comprados.Length > 0 ? "RecebeuComprados" : "NaoRecebeuComprados", comprados);
	}

	/// <summary>
	/// Consumes the last purchase when it is for immediate use; a non-consumable stays owned.
	/// </summary>
	public static void SetCodigoUltimaCompra(string codigo)
	{
		bool consumivel = ultimaCompra != null && ultimaCompra.codigoPSM == codigo && ultimaCompra.consumoImediato;
		ultimaCompra = null;
		Responder(consumivel && ServicoDeCompras.Consumir(codigo) ? "Consumiu" : "NaoConsumiu", codigo);
	}

	private static bool JaComprado(string label)
	{
		foreach (string comprado in ServicoDeCompras.Comprados())
			if (comprado == label)
				return true;
		return false;
	}

	private static GameObject ObjetoDaLoja()
	{
		return nomeObjeto == null ? null : GameObject.Find(nomeObjeto);
	}

	private static void Responder(string metodo, string msg)
	{
		GameObject objeto = ObjetoDaLoja();
		if (objeto != null)
			objeto.SendMessage(metodo, msg);
	}
}
