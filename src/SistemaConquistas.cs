using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

[System.Serializable]
public class SistemaConquistas
{
	private static Conquista[] conquistasDaPartida;

	/// <summary>
	/// The achievements of Resources/XML/conquistas.xml in file order, each marked earned when the
	/// save holds its code.
	/// </summary>
	public static Conquista[] GetConquistas()
	{
		List<Conquista> lista = new List<Conquista>();
		TextAsset xml = Resources.Load("XML/conquistas") as TextAsset;
		if (xml == null)
		{
			Debug.Log("lista de conquistas nao disponivel");
			return lista.ToArray();
		}
		List<string> conquistadas = PlayerInfo.GetPlayerInfo().GetConquistas();
		XmlTextReader reader = new XmlTextReader(new StringReader(xml.text));
		reader.XmlResolver = null;
		while (reader.Read())
		{
			if (reader.NodeType == XmlNodeType.Element && reader.Name == "Conquista")
			{
				Conquista c = new Conquista();
				c.codigo = reader.GetAttribute("codigo");
				c.tipo = reader.GetAttribute("tipo");
				c.valor = int.Parse(reader.GetAttribute("valor"));
				c.premio = int.Parse(reader.GetAttribute("premio"));
				c.escondida = bool.Parse(reader.GetAttribute("escondida"));
				c.conquistada = conquistadas.Contains(c.codigo);
				lista.Add(c);
			}
		}
		return lista.ToArray();
	}

	/// <summary>
	/// Called when a run ends: every achievement not yet earned whose figure (of the run or of the
	/// career, by its tipo) reaches its valor is earned, unlocked on the social service and saved.
	/// </summary>
	public static void VerificarConquistas()
	{
		PlayerInfo playerInfo = PlayerInfo.GetPlayerInfo();
		List<Conquista> novas = new List<Conquista>();
		foreach (Conquista c in GetConquistas())
		{
			if (!c.conquistada && GetValorAtual(playerInfo, c.tipo) >= c.valor)
			{
				c.conquistada = true;
				playerInfo.AddConquista(c.codigo);
				GameCenterHelper.DesbloquearConquista(c.codigo);
				novas.Add(c);
			}
		}
		if (novas.Count > 0)
		{
			playerInfo.Salvar(true);
			conquistasDaPartida = novas.ToArray();
		}
		else conquistasDaPartida = null;
	}

	/// <summary>
	/// The achievements earned at the last run's end, or null when none.
	/// </summary>
	public static Conquista[] GetConquistasDaPartida()
	{
		return conquistasDaPartida;
	}

	/// <summary>
	/// msg holds the earned ids run together, as the social service gives them.
	/// </summary>
	public static void SincronizarConquistas(string msg)
	{
		PlayerInfo playerInfo = PlayerInfo.GetPlayerInfo();
		foreach (Conquista c in GetConquistas())
		{
			if (!c.conquistada && msg.Contains(c.codigo)) playerInfo.AddConquista(c.codigo);
		}
		playerInfo.Salvar(true);
	}

	/// <summary>
	/// This build has no revive and no streak count, so distance without reviving is the run's
	/// distance and latifas in a row are the run's latifas.
	/// </summary>
	private static int GetValorAtual(PlayerInfo playerInfo, string tipo)
	{
		switch (tipo)
		{
			case "MOEDAS_PARTIDA": return playerInfo.GetMoedasColetadas();
			case "LATIFAS_PARTIDA": return playerInfo.latifas;
			case "DISTANCIA_PARTIDA": return playerInfo.distancia;
			case "ESMERALDAS_PARTIDA": return playerInfo.GetEsmeraldasColetadas();
			case "MOEDAS_CARREIRA": return playerInfo.GetMoedasTotais();
			case "DISTANCIA_CARREIRA": return playerInfo.GetDistanciaTotal();
			case "PONTOS_CARREIRA": return playerInfo.GetPontosTotais();
			case "ESMERALDAS_CARREIRA": return playerInfo.GetEsmeraldasTotais();
			case "DISTANCIA_SEM_REVIVER": return playerInfo.distancia;
			case "LATIFAS_SEGUIDAS": return playerInfo.latifas;
		}
		return 0;
	}
}
