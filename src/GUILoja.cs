/*
 * Draws an in-app store screen with Unity's immediate-mode GUI and sends pointer and gamepad
 * choices to the purchase methods inherited from MenuLoja. Each OnGUI pass reads GetEstadoLoja().
 * Any state other than AGUARDANDO_USUARIO shows a single status line, while that state lays out
 * the products chosen by tipoLoja. OnGUI uses guiRects and textos, which Start fills. Every pass
 * rebuilds arrayBotoes with the names of focusable buttons and hands it to GUIGamepad. Update then
 * turns a gamepad press on the focused name into an action through AcionarBotao.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GUILoja : MenuLoja
{
	/// <summary>
	/// Names of the gamepad-selectable buttons drawn in the current OnGUI pass. It is recreated at
	/// the start of each pass and passed to GUIGamepad at its end.
	/// </summary>
	protected UnityScript.Lang.Array arrayBotoes;
	protected GUIRects guiRects;
	protected GUISkin guiSkin;
	public GUISkin lojaGuiSkin;
	/// <summary>
	/// Loaded in OnEnable only on OUYA. OuyaGUI is its only user and is called only on that
	/// platform.
	/// </summary>
	protected GUISkin ouyaSkin;
	protected Textos textos;
	/// <summary>
	/// Screen name sent to analytics in OnEnable. A subclass must set its own value before calling
	/// base.OnEnable for it to take effect.
	/// </summary>
	protected string tagAnalytics;
	/// <summary>
	/// Set only through SetMenuInGame. Here SetMenuInGame and PausarJogo are empty, so only a
	/// subclass that overrides them makes use of this field.
	/// </summary>
	protected MenuInGame menuInGame;

	public virtual void SetMenuInGame(MenuInGame m) {}

	public virtual void PausarJogo() {}

	public GUILoja() => tagAnalytics = "Menu Loja";

	// Use this for initialization
	public override void Start()
	{
		base.Start();

		guiSkin = Resources.Load("Skins/Interface") as GUISkin;

		// A skin assigned in the inspector is kept, and the resource is loaded only when none was
		// assigned.
		if (!lojaGuiSkin)
		{
			lojaGuiSkin = Resources.Load("Skins/LojaGuiSkin") as GUISkin;
		}

		guiRects = GUIRects.GetInstance();
		textos = Textos.GetInstance();
	}

	public override void OnEnable()
	{
		base.OnEnable();

		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
		{
			ouyaSkin = Resources.Load("Skins/Ouya") as GUISkin;
			GUIGamepad.ZerarIndice();
		}

		AnalyticsHelper.SendScreenView(tagAnalytics);
	}

	public override void OnGUI()
	{
		// All the fixed Rects below are in the layout space that guiRects.matrix maps to the
		// screen, not in raw screen pixels.
		GUI.matrix = guiRects.matrix;

		// The OUYA legend is drawn first. FocusControl then targets the name GUIGamepad holds as
		// active, which matches a SetNextControlName issued later in this same pass.
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
		{
			OuyaGUI();
			GUI.FocusControl(GUIGamepad.GetBotaoAtivo());
		}

		// Puts the Interface skin back, because OuyaGUI may have just switched GUI.skin to
		// ouyaSkin.
		if (guiSkin)
		{
			GUI.skin = guiSkin;
		}

		PlayerHUD.HUDSemBotaoLoja(playerStatus.GetMoedas(), playerStatus.GetEsmeraldas());

		// A fresh array each pass means names from an earlier layout, in a different state or
		// tipoLoja, are never offered to the gamepad.
		arrayBotoes = new UnityScript.Lang.Array();

		GUI.BeginGroup(guiRects.grLoja);

		GUI.Label(guiRects.bgBoxMenus, string.Empty, "boxBgTransparente");
		GUI.Label(guiRects.lbTituloMenus, textos.GetTexto(TextosEnum.LOJA), "textoGrandeCentro");
		GUI.Label(new Rect(271, 206, 738, 4), string.Empty, "4x4branco");

		// In any state but AGUARDANDO_USUARIO no product buttons are drawn, so arrayBotoes stays
		// empty. A state not listed in this chain draws nothing in the message area.
		if (GetEstadoLoja() != EstadoLoja.AGUARDANDO_USUARIO)
		{
			if (GetEstadoLoja() == EstadoLoja.BUSCANDO)
			{
				// Only INDISPONIVEL and PRODUTO_JA_ADQUIRIDO show their text without a trailing
				// "...".
				GUI.Label(new Rect(271, 350, 738, 50), textos.GetTexto(TextosEnum.FR010) + "...", "textoMedioGrandeCentro");
			}
			else if (GetEstadoLoja() == EstadoLoja.INDISPONIVEL)
			{
				GUI.Label(new Rect(271, 350, 738, 50), textos.GetTexto(TextosEnum.FR011), "textoMedioGrandeCentro");
			}
			else if (GetEstadoLoja() == EstadoLoja.ENTREGANDO)
			{
				GUI.Label(new Rect(271, 350, 738, 50), textos.GetTexto(TextosEnum.FR012) + "...", "textoMedioGrandeCentro");
			}
			else if (GetEstadoLoja() == EstadoLoja.CONECTANDO)
			{
				GUI.Label(new Rect(271, 350, 738, 50), textos.GetTexto(TextosEnum.CONECTANDO) + "...", "textoMedioGrandeCentro");
			}
			else if (GetEstadoLoja() == EstadoLoja.COMPRANDO)
			{
				GUI.Label(new Rect(271, 350, 738, 50), textos.GetTexto(TextosEnum.TRABALHANDO) + "...", "textoMedioGrandeCentro");
			}
			else if (GetEstadoLoja() == EstadoLoja.BUSCANDO_COMPRADOS)
			{
				GUI.Label(new Rect(271, 350, 738, 50), textos.GetTexto(TextosEnum.FR015) + "...", "textoMedioGrandeCentro");
			}
			else if (GetEstadoLoja() == EstadoLoja.COMPRAS_NAO_ENCONTRADAS)
			{
				GUI.Label(new Rect(271, 350, 738, 50), textos.GetTexto(TextosEnum.FR016) + "...", "textoMedioGrandeCentro");
			}
			else if (GetEstadoLoja() == EstadoLoja.COMPRAS_RESGATADAS)
			{
				GUI.Label(new Rect(271, 350, 738, 50), textos.GetTexto(TextosEnum.FR017) + "...", "textoMedioGrandeCentro");
			}
			else if (GetEstadoLoja() == EstadoLoja.PRODUTO_JA_ADQUIRIDO)
			{
				GUI.Label(new Rect(271, 350, 738, 50), textos.GetTexto(TextosEnum.FR025), "textoMedioGrandeCentro");
			}
		}
		else
		{
			// lojaGuiSkin supplies the product card styles. GUI.skin is switched back to guiSkin
			// after the product layout.
			if (lojaGuiSkin)
			{
				GUI.skin = lojaGuiSkin;
			}

			// Eight cards in two rows of four: products 0–3 use the coin styles and 4–7 the
			// emerald styles. Cards are 238 wide at x 168, 405, 643 and 880, so a card's button at
			// local x 28 lands at x 196 inside grLoja for the first card.
			if (tipoLoja == 0)
			{
				// Moedas

				GUI.BeginGroup(new Rect(168, 222, 238, 250));

				GUI.Label(new Rect(5, 0, 222, 208), string.Empty, "bgBoxMoedas");
				GUI.Label(new Rect(16, 54, 200, 120), string.Empty, "moedas01");
				// The name is pushed before the price check, so it is in the list whether or not
				// the button below is drawn.
				arrayBotoes.Push("btComprarProduto0");

				// An empty preco replaces the buy button with an inactive label of the same
				// height, widened to the full card.
				if (produtos[0].preco != string.Empty)
				{
					// SetNextControlName must come directly before the Button call so the name
					// attaches to this button and FocusControl can target it.
					GUI.SetNextControlName("btComprarProduto0");

					if (GUI.Button(new Rect(28, 171, 180, 78), produtos[0].preco, "botao"))
					{
						ComprarProduto(produtos[0]);
					}
				}
				else
				{
					GUI.Label(new Rect(0, 171, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}


				// For example, if GetQuantidadeString() returns "500", the title is "500 "
				// followed by the MOEDAS text.
				GUI.Label(new Rect(3, 10, 222, 30), produtos[0].GetQuantidadeString() + " " + textos.GetTexto(TextosEnum.MOEDAS), "textoNormalCentro");

				GUI.EndGroup();

				GUI.BeginGroup(new Rect(405, 222, 238, 250));

				GUI.Label(new Rect(5, 0, 222, 208), string.Empty, "bgBoxMoedas");
				GUI.Label(new Rect(16, 54, 200, 120), string.Empty, "moedas02");

				arrayBotoes.Push("btComprarProduto1");

				if (produtos[1].preco != string.Empty)
				{
					GUI.SetNextControlName("btComprarProduto1");

					if (GUI.Button(new Rect(28, 171, 180, 78), produtos[1].preco, "botao"))
					{
						ComprarProduto(produtos[1]);
					}
				}
				else
				{
					GUI.Label(new Rect(0, 171, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}


				GUI.Label(new Rect(3, 10, 222, 30), produtos[1].GetQuantidadeString() + " " + textos.GetTexto(TextosEnum.MOEDAS), "textoNormalCentro");

				GUI.EndGroup();

				GUI.BeginGroup(new Rect(643, 222, 238, 250));

				GUI.Label(new Rect(5, 0, 222, 208), string.Empty, "bgBoxMoedas");
				GUI.Label(new Rect(16, 54, 200, 120), string.Empty, "moedas03");

				arrayBotoes.Push("btComprarProduto2");

				if (produtos[2].preco != string.Empty)
				{
					GUI.SetNextControlName("btComprarProduto2");

					if (GUI.Button(new Rect(28, 171, 180, 78), produtos[2].preco, "botao"))
					{
						ComprarProduto(produtos[2]);
					}
				}
				else
				{
					GUI.Label(new Rect(0, 171, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}


				GUI.Label(new Rect(3, 10, 222, 30), produtos[2].GetQuantidadeString() + " " + textos.GetTexto(TextosEnum.MOEDAS), "textoNormalCentro");

				GUI.EndGroup();

				GUI.BeginGroup(new Rect(880, 222, 238, 250));

				GUI.Label(new Rect(5, 0, 222, 208), string.Empty, "bgBoxMoedas");
				GUI.Label(new Rect(16, 54, 200, 120), string.Empty, "moedas04");

				arrayBotoes.Push("btComprarProduto3");

				if (produtos[3].preco != string.Empty)
				{
					GUI.SetNextControlName("btComprarProduto3");

					if (GUI.Button(new Rect(28, 171, 180, 78), produtos[3].preco, "botao"))
					{
						ComprarProduto(produtos[3]);
					}
				}
				else
				{
					GUI.Label(new Rect(0, 171, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}


				GUI.Label(new Rect(3, 10, 222, 30), produtos[3].GetQuantidadeString() + " " + textos.GetTexto(TextosEnum.MOEDAS), "textoNormalCentro");

				GUI.EndGroup();

				// Esmeraldas

				GUI.BeginGroup(new Rect(168, 474, 238, 250));

				GUI.Label(new Rect(5, 0, 222, 208), string.Empty, "bgBoxEsmeraldas");
				GUI.Label(new Rect(20, 54, 200, 120), string.Empty, "esmeraldas01");

				arrayBotoes.Push("btComprarProduto4");

				if (produtos[4].preco != string.Empty)
				{
					GUI.SetNextControlName("btComprarProduto4");

					if (GUI.Button(new Rect(28, 171, 180, 78), produtos[4].preco, "botao"))
					{
						ComprarProduto(produtos[4]);
					}
				}
				else
				{
					GUI.Label(new Rect(0, 171, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}

				GUI.Label(new Rect(3, 10, 222, 30), produtos[4].GetQuantidadeString() + " " + textos.GetTexto(TextosEnum.ESMERALDAS), "textoNormalCentro");

				GUI.EndGroup();

				GUI.BeginGroup(new Rect(405, 474, 238, 250));

				GUI.Label(new Rect(5, 0, 222, 208), string.Empty, "bgBoxEsmeraldas");
				GUI.Label(new Rect(20, 54, 200, 120), string.Empty, "esmeraldas02");

				arrayBotoes.Push("btComprarProduto5");

				if (produtos[5].preco != string.Empty)
				{
					GUI.SetNextControlName("btComprarProduto5");

					if (GUI.Button(new Rect(28, 171, 180, 78), produtos[5].preco, "botao"))
					{
						ComprarProduto(produtos[5]);
					}
				}
				else
				{
					GUI.Label(new Rect(0, 171, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}


				GUI.Label(new Rect(3, 10, 222, 30), produtos[5].GetQuantidadeString() + " " + textos.GetTexto(TextosEnum.ESMERALDAS), "textoNormalCentro");

				GUI.EndGroup();

				GUI.BeginGroup(new Rect(643, 474, 238, 250));

				GUI.Label(new Rect(5, 0, 222, 208), string.Empty, "bgBoxEsmeraldas");
				GUI.Label(new Rect(20, 54, 200, 120), string.Empty, "esmeraldas03");

				arrayBotoes.Push("btComprarProduto6");

				if (produtos[6].preco != string.Empty)
				{
					GUI.SetNextControlName("btComprarProduto6");

					if (GUI.Button(new Rect(28, 171, 180, 78), produtos[6].preco, "botao"))
					{
						ComprarProduto(produtos[6]);
					}
				}
				else
				{
					GUI.Label(new Rect(0, 171, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}


				GUI.Label(new Rect(3, 10, 222, 30), produtos[6].GetQuantidadeString() + " " + textos.GetTexto(TextosEnum.ESMERALDAS), "textoNormalCentro");

				GUI.EndGroup();

				GUI.BeginGroup(new Rect(880, 474, 238, 250));

				GUI.Label(new Rect(5, 0, 222, 208), string.Empty, "bgBoxEsmeraldas");
				GUI.Label(new Rect(20, 54, 200, 120), string.Empty, "esmeraldas04");

				arrayBotoes.Push("btComprarProduto7");

				if (produtos[7].preco != string.Empty)
				{
					GUI.SetNextControlName("btComprarProduto7");

					if (GUI.Button(new Rect(28, 171, 180, 78), produtos[7].preco, "botao"))
					{
						ComprarProduto(produtos[7]);
					}
				}
				else
				{
					GUI.Label(new Rect(0, 171, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}


				GUI.Label(new Rect(3, 10, 222, 30), produtos[7].GetQuantidadeString() + " " + textos.GetTexto(TextosEnum.ESMERALDAS), "textoNormalCentro");

				GUI.EndGroup();
			}
			else if (tipoLoja == 1)
			{
				// Shows product 8 alone, and its button calls RemoverAds. No control name is
				// pushed here, so this button is not in the gamepad list.
				GUI.BeginGroup(new Rect(270, 260, 740, 250));

				if (produtos[8].preco != string.Empty)
				{
					if (GUI.Button(new Rect(28, 164, 180, 78), produtos[8].preco, "botao"))
					{
						RemoverAds();
					}
				}
				else
				{
					GUI.Label(new Rect(0, 164, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}

				GUI.Label(new Rect(0, 10, 740, 60), produtos[8].nome, "textoGrandeEsquerda");
				GUI.Label(new Rect(0, 80, 740, 68), produtos[8].descricao, "textoMedioEsquerda");

				GUI.EndGroup();
			}
			else if (tipoLoja == 2)
			{
				// Product 8 is shown here as an unlock: its button calls DesbloquearVisual, and it
				// is named and listed only when a price is present.
				GUI.BeginGroup(new Rect(270, 260, 740, 350));

				if (produtos[8].preco != string.Empty)
				{
					arrayBotoes.Push("btDesbloquearVisual");
					GUI.SetNextControlName("btDesbloquearVisual");

					if (GUI.Button(new Rect(28, 224, 180, 78), produtos[8].preco, "botao"))
					{
						DesbloquearVisual();
					}
				}
				else
				{
					GUI.Label(new Rect(0, 224, 238, 78), textos.GetTexto(TextosEnum.INDISPONIVEL), "botaoInativo");
				}

				GUI.Label(new Rect(0, 10, 740, 60), textos.GetTexto(TextosEnum.FR027), "textoMedioEsquerda");
				GUI.Label(new Rect(0, 80, 740, 68), textos.GetTexto(TextosEnum.FR028), "textoMedioEsquerda");
				// The "0,0" format forces at least two digits and groups thousands. For example,
				// 1234 gives "1,234" under an en-US culture and 5 gives "05". The separator
				// follows the current culture.
				GUI.Label(new Rect(0, 148, 740, 68), textos.GetTextoReplace(TextosEnum.FR026, produtos[8].quantidade.ToString("0,0")), "textoMedioEsquerda");

				GUI.EndGroup();

				// Drawn in grLoja coordinates outside the inner group and given no control name,
				// so it is not added to arrayBotoes.
				if (GUI.Button(new Rect(750, 620, 350, 78), textos.GetTexto(TextosEnum.RESGATAR_COMPRAS), "botao"))
				{
					ResgatarCompras();
				}
			}
		}

		// Restores the Interface skin before the back button is drawn, so it does not use the
		// store skin.
		if (guiSkin)
		{
			GUI.skin = guiSkin;
		}

		GUI.EndGroup();

		// The back button appears only in the two states where the user can act. It is also left
		// out on WP8, on Android and while a gamepad is in use. In those same two states Update
		// also closes the screen on the Back input.
		if (GetEstadoLoja() == EstadoLoja.AGUARDANDO_USUARIO || GetEstadoLoja() == EstadoLoja.INDISPONIVEL)
		{
			if (Application.platform != RuntimePlatform.WP8Player &&
			Application.platform != RuntimePlatform.Android &&
			!GameInfo.UtilizandoGamepad())
			{
				GUI.BeginGroup(guiRects.btVoltar);
				if (GUI.Button(new Rect(0, 0, 109, 94), string.Empty, "botao"))
				{
					Fechar();
				}

				GUI.Label(new Rect(24, 24, 54, 40), string.Empty, "setaParaEsquerda");
				GUI.EndGroup();
			}
		}

		// Gamepad navigation is limited to the names collected during this pass.
		GUIGamepad.SetArrayBotoesDisponiveis(arrayBotoes);
	}

	public override void Update()
	{
		// Input is read only in the same two states that show the back button. In every other
		// state Update does nothing.
		if (GetEstadoLoja() == EstadoLoja.INDISPONIVEL || GetEstadoLoja() == EstadoLoja.AGUARDANDO_USUARIO)
		{
			if (Input.GetButtonDown("Back"))
			{
				Fechar();
			}

			if (GameInfo.UtilizandoGamepad())
			{
				if (Input.GetButtonDown("Jump"))
				{
					// AcionarBotao runs as a coroutine and waits one frame before acting on the
					// name that is focused at the moment of the press.
					StartCoroutine_Auto(AcionarBotao(GUIGamepad.GetBotaoAtivo()));
				}

				if (Input.GetButtonDown("Horizontal") || Input.GetButtonDown("Vertical"))
				{
					Utilidades.SomDeAlternarBotoes();
				}

				GUIGamepad.GetInputs();
			}
		}
	}

	public override System.Collections.IEnumerator AcionarBotao(string botao)
	{
		// Defers the action to the next frame, so it runs after the current Update.
		yield return null;

		// The names match those pushed in OnGUI. An unknown name does nothing, and so does a null
		// one.
		if (botao == "btComprarProduto0")
		{
			ComprarProduto(produtos[0]);
		}
		else if (botao == "btComprarProduto1")
		{
			ComprarProduto(produtos[1]);
		}
		else if (botao == "btComprarProduto2")
		{
			ComprarProduto(produtos[2]);
		}
		else if (botao == "btComprarProduto3")
		{
			ComprarProduto(produtos[3]);
		}
		else if (botao == "btComprarProduto4")
		{
			ComprarProduto(produtos[4]);
		}
		else if (botao == "btComprarProduto5")
		{
			ComprarProduto(produtos[5]);
		}
		else if (botao == "btComprarProduto6")
		{
			ComprarProduto(produtos[6]);
		}
		else if (botao == "btComprarProduto7")
		{
			ComprarProduto(produtos[7]);
		}
		else if (botao == "btDesbloquearVisual")
		{
			DesbloquearVisual();
		}
		else if (botao == "btResgatarCompras")
		{
			ResgatarCompras();
		}
	}

	/// <summary>
	/// GUI.skin is switched to ouyaSkin here, and OnGUI replaces it with guiSkin afterwards when
	/// that skin is set. The waiting state shows two legends (O to select, A to cancel),
	/// INDISPONIVEL shows only A, and other states show none.
	/// </summary>
	public override void OuyaGUI()
	{
		GUI.skin = ouyaSkin;

		if (GetEstadoLoja() == EstadoLoja.AGUARDANDO_USUARIO)
		{
			GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.SELECIONAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.CANCELAR));
		}
		else if (GetEstadoLoja() == EstadoLoja.INDISPONIVEL)
		{
			GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.A, textos.GetTexto(TextosEnum.CANCELAR));
		}
	}
}
