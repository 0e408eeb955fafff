/*
 * Store variant opened during play: PausarJogo pauses the game through the menuInGame given by
 * SetMenuInGame and disables that menu. The Pausado check keeps the second call from OnEnable and
 * Start from unpausing. Fechar re-enables the menu, toggles the pause back and disables this
 * store, but only when menuInGame is set.
 */
using System;
using UnityEngine;

[Serializable]
public class GUILojaInGame : GUILoja
{
	public override void SetMenuInGame(MenuInGame m) => menuInGame = m;

	// Use this for initialization
	public override void OnEnable()
	{
		tagAnalytics = "Loja In Game";
		base.OnEnable();
		PausarJogo();
	}

	public override void Start()
	{
		base.Start();
		PausarJogo();
	}

	public override void PausarJogo()
	{
		if (menuInGame)
		{
			if (!MenuInGame.Pausado())
			{
				menuInGame.PauseToggle();
			}

			menuInGame.enabled = false;
		}
	}

	public override void Fechar()
	{
		if (menuInGame)
		{
			menuInGame.enabled = true;
			menuInGame.PauseToggle();
			enabled = false;
		}
	}
}
