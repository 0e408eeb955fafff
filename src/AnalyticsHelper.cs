/*
 * Setup sets a static flag once, and repeat calls return early. The screen-view and event calls
 * only check that flag.
 */
using System;
using UnityEngine;

[Serializable]
public class AnalyticsHelper : MonoBehaviour
{
	[NonSerialized]
	private static bool setupOk;

	public static void Setup()
	{
		if (setupOk)
			return;
		setupOk = true;
	}

	public static void SendScreenView(string nomeDaTela)
	{
		if (setupOk)
		{
		}
	}

	public static void SendEvent(string nomeDaTela, string categoria, string acao, string nome)
	{
		if (setupOk)
		{
		}
	}
}
