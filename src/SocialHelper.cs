using System;
using UnityEngine;

[Serializable]
public class SocialHelper : MonoBehaviour
{
	[NonSerialized]
	private static string[] placares;

	/// <summary>
	/// The array is filled on first use with the four leaderboards' ids. An enum value outside 0 to 3 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static string GetCodigoPlacar(PlacaresSociais tipo)
	{
		if (placares == null)
			placares = new string[] { "melhor_pontuacao", "melhor_distancia", "pontuacao_total", "distancia_total" };

		return placares[(int)tipo];
	}

	/// <summary>
	/// Always returns false.
	/// </summary>
	public static bool Trabalhando()
	{
		return false;
	}

	public static bool Logado()
	{
		return false;
	}
}
