using System;
using UnityEngine;

[Serializable]
public class SocialHelper : MonoBehaviour
{
	[NonSerialized]
	private static string[] placares;

	/// <summary>
	/// The array is allocated on first use with 4 null entries. An enum value outside 0 to 3 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public static string GetCodigoPlacar(PlacaresSociais tipo)
	{
		if ((placares == null))
			placares = new string[4];

		return placares[(int)tipo];
	}

	/// <summary>
	/// Always returns false.
	/// </summary>
	public static bool Trabalhando()
	{
		bool _b = default(bool);
		return _b;
	}

	public static bool Logado()
	{
		return false;
	}
}
