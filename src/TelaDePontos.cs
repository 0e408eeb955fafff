using System.Collections;
using UnityEngine;

[System.Serializable]
public class TelaDePontos : MonoBehaviour
{
	protected PlayerInfo playerInfo;
	// 0 score, 1 distance, 2 coins, 3 emeralds, 4 latifas.
	protected Placar[] placar;
	// Achievements earned in this run, or null when none.
	protected Conquista[] conquistas;
	protected int recompensa;
	protected TextosConquistas textosConquistas;
	protected TelasFimDeJogo telaAtiva = TelasFimDeJogo.PLACARES;
	// Pages still to be stepped through with Avançar; at 0 the pages are paged freely.
	protected int iTelas;
	protected bool mostrarInterface;
	protected bool temProgressoCamelo;
	// The camel's level and experience as shown, moving towards the saved ones.
	protected int nvCamelo;
	protected int experienciaCamelo;
	private int experienciaFinal;

	/// <summary>
	/// Reads the run's result, pays the prizes of its achievements and gives the armoured camel the
	/// distance it ran, saving once; the interface shows after that. Once the camel page is open,
	/// its bar fills frame by frame, about one second in all, raising the level shown at each
	/// level's need.
	/// </summary>
	public virtual IEnumerator Start()
	{
		if (playerInfo == null) playerInfo = PlayerInfo.GetPlayerInfo();
		placar = Placar.GetPlacarFinal();
		textosConquistas = (TextosConquistas) gameObject.AddComponent(typeof(TextosConquistas));
		conquistas = SistemaConquistas.GetConquistasDaPartida();
		if (conquistas != null)
		{
			foreach (Conquista c in conquistas) recompensa += c.premio;
			playerInfo.AddMoedas(recompensa);
			if (playerInfo.GetPlayerStatus() != null) playerInfo.GetPlayerStatus().CarregarDados();
			iTelas++;
		}
		CameloBlindado camelo = CameloBlindado.GetCameloBlindado();
		int distanciaCamelo = camelo != null ? camelo.GetDistanciaCorridaEZerar() : 0;
		temProgressoCamelo = distanciaCamelo > 0;
		if (temProgressoCamelo)
		{
			nvCamelo = camelo.GetNivel();
			experienciaCamelo = camelo.GetExperiencia();
			camelo.AddExperiencia(distanciaCamelo);
			experienciaFinal = camelo.GetExperiencia();
			while (camelo.GetNivel() < ExperienciaCamelo.NivelMaximo() && experienciaFinal >= ExperienciaCamelo.GetExperienciaNecessaria(camelo.GetNivel() + 1)) camelo.SubirNivel();
			iTelas++;
		}
		if (conquistas != null || temProgressoCamelo) playerInfo.Salvar(true);
		mostrarInterface = true;
		if (!temProgressoCamelo) yield break;
		while (telaAtiva != TelasFimDeJogo.CAMELO_BLINDADO) yield return null;
		int passo = distanciaCamelo / 50 + 1;
		while (experienciaCamelo < experienciaFinal)
		{
			yield return null;
			experienciaCamelo += passo;
			if (experienciaCamelo > experienciaFinal) experienciaCamelo = experienciaFinal;
			while (nvCamelo < ExperienciaCamelo.NivelMaximo() && experienciaCamelo >= ExperienciaCamelo.GetExperienciaNecessaria(nvCamelo + 1)) nvCamelo++;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
	}

	public virtual void OuyaGUI()
	{
	}

	public virtual bool AnimandoProgressoDoCamelo()
	{
		return temProgressoCamelo && experienciaCamelo < experienciaFinal;
	}

	public virtual void ProximaTela()
	{
		TelasFimDeJogo anterior = telaAtiva;
		if (telaAtiva == TelasFimDeJogo.PLACARES && conquistas != null) telaAtiva = TelasFimDeJogo.CONQUISTAS;
		else if (telaAtiva != TelasFimDeJogo.CAMELO_BLINDADO && temProgressoCamelo) telaAtiva = TelasFimDeJogo.CAMELO_BLINDADO;
		if (telaAtiva != anterior && iTelas > 0) iTelas--;
	}

	public virtual void TelaAnterior()
	{
		if (telaAtiva == TelasFimDeJogo.CAMELO_BLINDADO && conquistas != null) telaAtiva = TelasFimDeJogo.CONQUISTAS;
		else telaAtiva = TelasFimDeJogo.PLACARES;
	}

	public virtual void TentarDeNovo()
	{
		GameManager.SetTentouDeNovo(true);
		Application.LoadLevel("jogo");
	}

	public virtual void VoltarAoMenu()
	{
		Application.LoadLevel("jogo");
	}

	public virtual void CompartilharNoTwitter()
	{
	}
}
