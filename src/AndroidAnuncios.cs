/*
 * Picks one of two ad networks by index and sets that network's setup flag. Setup does nothing on
 * OUYA, and SetupOK is true if either flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class AndroidAnuncios : MonoBehaviour
{
	[NonSerialized]
	private static int indiceRedes = 1;

	[NonSerialized]
	private static bool setupOK;

	[NonSerialized]
	private static bool setupChartboostOk;

	[NonSerialized]
	private const int totalDeRedes = 1;

	public static bool SetupOK()
	{
		return setupOK || setupChartboostOk;
	}

	public static void Setup(string nomeGameObject)
	{
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
			return;
		if (indiceRedes == 0)
			indiceRedes = UnityEngine.Random.Range(1, 3);
		if (indiceRedes == 1)
		{
			if (!setupOK)
				setupOK = true;
		}
		else
		{
			if (indiceRedes != 2)
				return;
			if (!setupChartboostOk)
				setupChartboostOk = true;
		}
	}

	public static void CriarBanner()
	{
	}

	public static void MostrarBanner()
	{
	}

	public static bool TemOutraRede()
	{
		return indiceRedes < 1;
	}

	public static void Zerar()
	{
		indiceRedes = 1;
	}

	public static void ProximaRede()
	{
		// The index starts at 1 and Zerar resets it to 1, so this only moves it from 0 to 1.
		if (indiceRedes >= 1)
			return;
		indiceRedes++;
	}
}
