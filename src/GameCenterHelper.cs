/*
 * Signs the local user in through Unity's Social API and then runs a chained sync. Achievements
 * load first and their ids go to MenuPrincipal, followed by the local user's score on the
 * best-score leaderboard. The static estado tracks the current phase of this sequence.
 * SincronizarProximoPlacar moves the sync through a fixed list of leaderboards. Score reports,
 * achievement unlocks and the built-in UIs are skipped unless the last authentication succeeded.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

[Serializable]
public class GameCenterHelper : MonoBehaviour {
	
	[NonSerialized]
	private static bool setupOk = false;
	
	[NonSerialized]
	private static bool logado = false;
	
	[NonSerialized]
	private static ILeaderboard placar;
	
	[NonSerialized]
	private static EstadoSincronizacao estado;
	
	public static bool Trabalhando() {
		// Any phase other than these two counts as busy, e.g. CONECTANDO or either SINCRONIZANDO
		// phase.
		return !(estado == EstadoSincronizacao.NAO_SINCRONIZADO || estado == EstadoSincronizacao.SINCRONIZADO);
	}
	
	public static bool Logado() {
		return logado;
	}
	
	public static void Setup()
	{
		// setupOk is set once the request is sent, not on success, so later Setup calls never
		// request authentication again.
		if (!setupOk) {
			estado = EstadoSincronizacao.CONECTANDO;
			Social.localUser.Authenticate(ProcessAuthentication);
			setupOk = true;
		}
	}
	
	private static void ProcessAuthentication(bool success)
	{
		if (success) {
			Opcoes.GetOpcoes().SetSocial(true);
			logado = true;
			// After Setup, estado is CONECTANDO, so the first successful login starts the sync.
			if (estado == EstadoSincronizacao.NAO_SINCRONIZADO || estado == EstadoSincronizacao.CONECTANDO) {
				Sincronizar();
			}
		} else {
			Opcoes.GetOpcoes().SetSocial(false);
			logado = false;
			estado = EstadoSincronizacao.NAO_SINCRONIZADO;
		}
	}
	
	public static string GetPlacarId()
	{
		// Requires CarregarPlacares to have run, since only it assigns placar.
		return placar.id;
	}
	
	private static void Sincronizar()
	{
		// Without a menu instance nothing is loaded and estado keeps its current value.
		if (MenuPrincipal.GetInstance()) {
			CarregarConquistas();
		}
	}
	
	public static void AtualizarPlacar(string id, int pontos)
	{
		if (logado) {
			Social.ReportScore(pontos, id, AtualizarPlacarCallback);
		}
	}
	
	private static void AtualizarPlacarCallback(bool res)
	{
	}
	
	public static void DesbloquearConquista(string id)
	{
		if (logado) {
			// Progress 100 reports the achievement as fully complete.
			Social.ReportProgress(id, 100f, DesbloquearConquistaRetorno);
		}
	}
	
	private static void DesbloquearConquistaRetorno(bool res)
	{
	}
	
	public static void MostrarPlacares()
	{
		if (logado) {
			Social.ShowLeaderboardUI();
		}
	}
	
	public static void MostrarConquistas()
	{
		if (logado) {
			Social.ShowAchievementsUI();
		}
	}
	
	public static void CarregarConquistas()
	{
		estado = EstadoSincronizacao.SINCRONIZANDO_CONQUISTAS;
		Social.LoadAchievements(CarregarConquistasCallback);
	}
	
	private static void CarregarConquistasCallback(IAchievement[] achievements)
	{
		string codigos = string.Empty;
		if (achievements != null && achievements.Length > 0) {
			for (int i = 0; i < achievements.Length; i++) {
				// Ids are joined with no separator, e.g. "a1" and "b2" give "a1b2".
				codigos += achievements[i].id;
			}
		}
		MenuPrincipal menuPrincipal = MenuPrincipal.GetInstance();
		if (menuPrincipal) {
			// A null or empty array leaves codigos empty and takes this branch.
			if (codigos != string.Empty) {
				menuPrincipal.RecebeuAchievements(codigos);
			} else {
				menuPrincipal.NaoRecebeuAchievements("ok");
			}
		} else {
			ErroNaSincronizacao();
		}
		// This runs even after ErroNaSincronizacao, whose NAO_SINCRONIZADO is then replaced by
		// SINCRONIZANDO_PLACARES.
		CarregarPlacares(SocialHelper.GetCodigoPlacar(PlacaresSociais.MELHOR_PONTUACAO));
	}
	
	public static void CarregarPlacares(string placarId)
	{
		estado = EstadoSincronizacao.SINCRONIZANDO_PLACARES;
		// Each call replaces placar, so GetPlacarId reports the board most recently requested.
		placar = Social.CreateLeaderboard();
		placar.id = placarId;
		placar.LoadScores(ResultadoPlacares);
	}
	
	private static void ResultadoPlacares(bool resultado)
	{
		MenuPrincipal menuPrincipal = MenuPrincipal.GetInstance();
		if (menuPrincipal) {
			// A board with no entry for the local player counts as not received.
			if (resultado && placar.localUserScore != null) {
				menuPrincipal.RecebeuLeaderboard(placar.localUserScore.value.ToString());
			} else {
				menuPrincipal.NaoRecebeuLeaderboard("ok");
			}
		} else {
			ErroNaSincronizacao();
		}
	}
	
	public static void SincronizarProximoPlacar()
	{
		// Order: MELHOR_PONTUACAO, MELHOR_DISTANCIA, PONTUACAO_TOTAL, DISTANCIA_TOTAL; after the
		// last one, or for any other id, the sync ends.
		if (placar.id.Equals(SocialHelper.GetCodigoPlacar(PlacaresSociais.MELHOR_PONTUACAO))) {
			CarregarPlacares(SocialHelper.GetCodigoPlacar(PlacaresSociais.MELHOR_DISTANCIA));
		} else if (placar.id.Equals(SocialHelper.GetCodigoPlacar(PlacaresSociais.MELHOR_DISTANCIA))) {
			CarregarPlacares(SocialHelper.GetCodigoPlacar(PlacaresSociais.PONTUACAO_TOTAL));
		} else if (placar.id.Equals(SocialHelper.GetCodigoPlacar(PlacaresSociais.PONTUACAO_TOTAL))) {
			CarregarPlacares(SocialHelper.GetCodigoPlacar(PlacaresSociais.DISTANCIA_TOTAL));
		} else {
			estado = EstadoSincronizacao.SINCRONIZADO;
		}
	}
	
	public static void ErroNaSincronizacao()
	{
		// Trabalhando returns false from here.
		estado = EstadoSincronizacao.NAO_SINCRONIZADO;
	}
}
