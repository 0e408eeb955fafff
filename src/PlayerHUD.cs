using UnityEngine;

/// <summary>
/// The player's coins and emeralds, drawn at the top left of the menus.
/// </summary>
[System.Serializable]
public class PlayerHUD
{
	public static void HUDSemBotaoLoja(int moedas, int esmeraldas)
	{
		GUI.Label(new Rect(10, 10, 50, 50), string.Empty, "iconeMoeda");
		GUI.Label(new Rect(65, 10, 160, 50), moedas.ToString(), "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(230, 10, 50, 50), string.Empty, "iconeEsmeralda");
		GUI.Label(new Rect(285, 10, 110, 50), esmeraldas.ToString(), "textoMedioGrandeEsquerda");
	}

	/// <summary>
	/// True in the frame that the store button is clicked.
	/// </summary>
	public static bool HUDCompacto(int moedas, int esmeraldas)
	{
		HUDSemBotaoLoja(moedas, esmeraldas);
		return GUI.Button(new Rect(400, 8, 120, 54), Textos.GetInstance().GetTexto(TextosEnum.LOJA), "botao");
	}
}
