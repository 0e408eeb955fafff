/*
 * Draws the armoured camel's customisation screen in immediate-mode GUI: each OnGUI pass reads the
 * camel's level and parts from the CameloBlindado singleton and lays out either the level-skip
 * screen or the parts list of the chosen type. Buying and level skips take coins or emeralds from
 * PlayerInfo, then reload the player status and save. Equipping also swaps the part on the shop's
 * camel object, which SetCameloBlindado must supply before any equip. Awake adds the parts' texts
 * and Start fetches the layout, skin and texts that OnGUI needs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The armoured camel's customisation: buys and equips its parts, one type at a time, and skips
/// levels for emeralds. It opens over the vehicle shop when enabled.
/// </summary>
[System.Serializable]
public class MenuCustomizarCamelo : MonoBehaviour
{
	protected GameObject cameloBlindado;
	protected TipoDeParteCamelo tipo = TipoDeParteCamelo.ARMA;
	/// <summary>
	/// True while the level-skip screen replaces the parts list; the Back button, a paid skip or
	/// Fechar clear it.
	/// </summary>
	protected bool pulandoNivel;
	protected TextosPartesCamelo textosPartes;
	private GUIRects guiRects;
	private GUISkin guiSkin;
	private Textos textos;

	public virtual void Awake()
	{
		textosPartes = (TextosPartesCamelo)gameObject.AddComponent(typeof(TextosPartesCamelo));
	}

	public virtual void Start()
	{
		guiRects = GUIRects.GetInstance();
		guiSkin = Resources.Load("Skins/Interface") as GUISkin;
		textos = Textos.GetInstance();
	}

	public virtual void SetCameloBlindado(GameObject camelo)
	{
		cameloBlindado = camelo;
	}

	public virtual bool PulandoNivel()
	{
		return pulandoNivel;
	}

	public virtual void FecharTelaPularNivel()
	{
		pulandoNivel = false;
	}

	public virtual void Fechar()
	{
		pulandoNivel = false;
		enabled = false;
	}

	public virtual List<ParteCamelo> GetPartes(TipoDeParteCamelo _tipo)
	{
		List<ParteCamelo> partes = new List<ParteCamelo>();
		// Loads every asset under PartesCamelo on each call, and OnGUI calls it on every pass;
		// each asset must be a GameObject carrying a ParteCamelo, or the cast or the tipo read
		// fails.
		foreach (Object o in Resources.LoadAll("PartesCamelo")) {
			ParteCamelo parte = (ParteCamelo)((GameObject)o).GetComponent(typeof(ParteCamelo));
			if (parte.tipo == _tipo)
				partes.Add(parte);
		}
		return partes;
	}

	/// <summary>
	/// A part is sold only for enough coins to a camel of its level or above.
	/// </summary>
	public virtual void Comprar(ParteCamelo parte)
	{
		PlayerInfo playerInfo = PlayerInfo.GetPlayerInfo();
		CameloBlindado camelo = CameloBlindado.GetCameloBlindado();
		// Both checks come before any change, so a refused purchase leaves coins and parts as they
		// were: a part of valor 500 and nivel 3 is refused with 499 coins or on a level-2 camel.
		if (playerInfo.GetMoedas() < parte.valor || camelo.GetNivel() < parte.nivel)
			return;
		Utilidades.SomDeComprar();
		playerInfo.RemoveMoedas(parte.valor);
		camelo.AddParteComprada(parte);
		// CarregarDados runs after coins and parts change and before the save.
		playerInfo.GetPlayerStatus().CarregarDados();
		playerInfo.Salvar(true);
	}

	/// <summary>
	/// Equips a bought part and shows it on the shop's camel.
	/// </summary>
	public virtual void Equipar(ParteCamelo parte)
	{
		// Ownership is not checked here; OnGUI offers Equipar only for parts listed as bought and
		// not already equipped.
		Utilidades.SomDeEquipar();
		CameloBlindado.GetCameloBlindado().SetParteCamelo(parte);
		CustomizacoesCamelo customizacoes = (CustomizacoesCamelo)cameloBlindado.GetComponent(typeof(CustomizacoesCamelo));
		// A weapon's old object is destroyed before the new one is set; armour and special parts
		// go to their setters with nothing destroyed here.
		if (parte.tipo == TipoDeParteCamelo.ARMA) {
			Destroy(customizacoes.GetArma().gameObject);
			customizacoes.SetArma(parte.gameObject);
		} else if (parte.tipo == TipoDeParteCamelo.ARMADURA) {
			customizacoes.SetAndGetResistencia(parte.gameObject);
		} else {
			customizacoes.SetEspecial(parte.gameObject);
		}
		PlayerInfo.GetPlayerInfo().Salvar(true);
	}

	/// <summary>
	/// Pays the next level's cost in emeralds; the experience becomes that level's need.
	/// </summary>
	public virtual void PularNivel()
	{
		PlayerInfo playerInfo = PlayerInfo.GetPlayerInfo();
		CameloBlindado camelo = CameloBlindado.GetCameloBlindado();
		// The price is that of the next level: a level-2 camel pays GetCustoDoNivel(3). With too
		// few emeralds nothing changes and the skip screen stays open.
		int custo = ExperienciaCamelo.GetCustoDoNivel(camelo.GetNivel() + 1);
		if (playerInfo.GetEsmeraldas() < custo)
			return;
		Utilidades.SomDeComprar();
		playerInfo.RemoveEsmeraldas(custo);
		camelo.SubirNivel();
		// Experience is raised to the new level's need, never lowered: with 120 and a need of 200
		// it gains 80, with 250 it keeps 250.
		int necessaria = ExperienciaCamelo.GetExperienciaNecessaria(camelo.GetNivel());
		if (camelo.GetExperiencia() < necessaria)
			camelo.AddExperiencia(necessaria - camelo.GetExperiencia());
		playerInfo.GetPlayerStatus().CarregarDados();
		playerInfo.Salvar(true);
		pulandoNivel = false;
	}

	public virtual void OnGUI()
	{
		// Nothing is drawn while the store is open, so these buttons cannot be pressed behind it.
		if (MenuLoja.LojaAberta())
			return;
		CameloBlindado camelo = CameloBlindado.GetCameloBlindado();
		int nivel = camelo.GetNivel();
		GUI.matrix = guiRects.matrix;
		if (guiSkin)
			GUI.skin = guiSkin;

		GUI.BeginGroup(guiRects.grCustomizarCamelo);
		GUI.Box(guiRects.bgBoxMenus, string.Empty, "boxBgTransparente");
		if (pulandoNivel) {
			int custo = ExperienciaCamelo.GetCustoDoNivel(nivel + 1);
			GUI.Label(guiRects.lbTituloMenus, textos.GetTexto(TextosEnum.PULAR_NIVEL), "textoGrandeCentro");
			GUI.Label(new Rect(271, 300, 738, 50), textos.GetTexto(TextosEnum.NIVEL) + " " + (nivel + 1) + ": " + custo + " " + textos.GetTexto(TextosEnum.ESMERALDAS), "textoMedioGrandeCentro");
			// The buy button is drawn only when the emeralds cover the cost; PularNivel checks
			// again.
			if (PlayerInfo.GetPlayerInfo().GetEsmeraldas() >= custo && GUI.Button(new Rect(420, 420, 200, 94), textos.GetTexto(TextosEnum.COMPRAR), "botao"))
				PularNivel();
			if (GUI.Button(new Rect(660, 420, 200, 94), textos.GetTexto(TextosEnum.VOLTAR), "botao"))
				FecharTelaPularNivel();
		} else {
			GUI.Label(guiRects.lbTituloMenus, textos.GetTexto(TextosEnum.NIVEL) + " " + nivel, "textoGrandeCentro");
			// At the highest level the experience line and the skip button are hidden, as there is
			// no next level to reach.
			if (nivel < ExperienciaCamelo.NivelMaximo()) {
				GUI.Label(new Rect(271, 206, 500, 40), textos.GetTexto(TextosEnum.EXPERIENCIA) + " " + camelo.GetExperiencia() + " / " + ExperienciaCamelo.GetExperienciaNecessaria(nivel + 1), "textoNormalEsquerda");
				if (GUI.Button(new Rect(800, 200, 209, 50), textos.GetTexto(TextosEnum.PULAR_NIVEL), "botao"))
					pulandoNivel = true;
			}
			if (GUI.Button(new Rect(271, 256, 240, 50), textos.GetTexto(TextosEnum.ARMAS), "botao"))
				tipo = TipoDeParteCamelo.ARMA;
			if (GUI.Button(new Rect(520, 256, 240, 50), textos.GetTexto(TextosEnum.ARMADURAS), "botao"))
				tipo = TipoDeParteCamelo.ARMADURA;
			if (GUI.Button(new Rect(769, 256, 240, 50), textos.GetTexto(TextosEnum.ESPECIAIS), "botao"))
				tipo = TipoDeParteCamelo.ESPECIAL;

			// The bought parts of this type come as one string, searched for each part's code.
			string comprados = camelo.GetPartesCompradas(tipo);
			float y = 316;
			foreach (ParteCamelo parte in GetPartes(tipo)) {
				GUI.Label(new Rect(271, y, 480, 38), textosPartes.GetNome(parte.cod), "textoNormalEsquerda");
				Rect rect = new Rect(769, y, 240, 38);
				// Each row shows the first state that holds: equipped, bought (equip button),
				// above the camel's level (greyed need), else its price as a buy button.
				if (camelo.GetParteCod(tipo) == parte.cod)
					GUI.Label(rect, textos.GetTexto(TextosEnum.EQUIPADO), "botaoSelecionado");
				else if (comprados.Contains(parte.cod)) {
					if (GUI.Button(rect, textos.GetTexto(TextosEnum.EQUIPAR), "botao"))
						Equipar(parte);
				} else if (nivel < parte.nivel)
					GUI.Label(rect, textos.GetTextoReplace(TextosEnum.NIVEL_NECESSARIO, parte.nivel.ToString()), "botaoInativo");
				else if (GUI.Button(rect, parte.valor + " " + textos.GetTexto(TextosEnum.MOEDAS), "botao"))
					Comprar(parte);
				// Rows are 38 high and 40 apart from y 316, so the third row starts at 396.
				y += 40;
			}
		}
		GUI.EndGroup();
	}
}
