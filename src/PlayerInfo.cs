/*
 * Keeps the player's progress in one shared object. The first GetPlayerInfo call reads every field
 * from PlayerPrefs through Carregar, which also hands the saved options, the ad flag and the
 * armoured camel to their own holders; later calls return that same object. Menus and the end of a
 * run change it through the getters and adders, and RegistrarPartida folds a finished run into the
 * balance, the records and the totals. Nothing reaches PlayerPrefs until Salvar writes the fields
 * back under the keys Carregar reads, together with the current options and camel. The pause menu,
 * the achievements and the score screen all save with Salvar(true).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's save: read once from PlayerPrefs by GetPlayerInfo and written back by Salvar.
/// </summary>
[Serializable]
public class PlayerInfo
{
	// A new player owns and wears the free hat and outfit.
	public const string COBERTURA_PADRAO = "CAPACETE";
	public const string ROUPA_PADRAO = "CAMISETA";

	/// <summary>
	/// The one instance that GetPlayerInfo hands out; it stays null until the first call loads it.
	/// </summary>
	[NonSerialized]
	private static PlayerInfo playerInfo;
	/// <summary>
	/// A scene object that GetPlayerStatus looks up on demand; it is never written to PlayerPrefs.
	/// </summary>
	[NonSerialized]
	private PlayerStatus playerStatus;

	/// <summary>
	/// The balance that can be spent. RegistrarPartida raises it by each run's take, while
	/// moedasColetadas below holds only the last run's.
	/// </summary>
	private int moedas;
	private int esmeraldas;
	/// <summary>
	/// Codes of the owned looks, kept in PlayerPrefs as one comma-joined string. Its load default
	/// makes a new save start with CAPACETE and CAMISETA owned.
	/// </summary>
	private List<string> visuaisAdquiridos;
	private string coberturaAtiva;
	private string roupaAtiva;
	/// <summary>
	/// A one-way flag: PegouGratis sets it, and nothing in this class clears it.
	/// </summary>
	private bool pegouGratis;
	private List<string> transportesAdquiridos;
	/// <summary>
	/// Code of the mounted vehicle. An empty string, which is the load default, means on foot.
	/// </summary>
	private string transportePadrao;
	private List<string> conquistas;

	/// <summary>
	/// Best single-run figures; only RegistrarPartida raises them.
	/// </summary>
	private int maxMoedas, maxLatifas, maxEsmeraldas, maxDistancia, maxPontos;
	/// <summary>
	/// Sums over every registered run.
	/// </summary>
	private int moedasTotais, latifasTotais, esmeraldasTotais, distanciaTotal, pontosTotais;

	/// <summary>
	/// Other code reads and sets these flags directly; each one is stored as an int under its own
	/// key.
	/// </summary>
	public bool desbloqueouVisual;
	public bool removeuAds;
	public bool jogoAvaliado;

	// The last run's figures.
	public int distancia;
	public int latifas;
	public int pontos;
	/// <summary>
	/// Unlike distancia and latifas, these two are read through getters; the achievement checks use
	/// all four.
	/// </summary>
	private int moedasColetadas;
	private int esmeraldasColetadas;

	public static PlayerInfo GetPlayerInfo()
	{
		// Nothing in this class sets the instance back to null, so every caller shares one object
		// and sees the others' changes at once, even before they are saved.
		if (playerInfo == null)
			playerInfo = Carregar();
		return playerInfo;
	}

	/// <summary>
	/// Saved options replace the current ones; a new save keeps them (the device language included).
	/// </summary>
	private static PlayerInfo Carregar()
	{
		PlayerInfo p = new PlayerInfo();
		// Every key has a default, so a first launch gives a fresh player: no coins, the free hat
		// and outfit owned and worn, no vehicle, no achievements and zero records.
		p.moedas = PlayerPrefs.GetInt("moedas", 0);
		p.esmeraldas = PlayerPrefs.GetInt("esmeraldas", 0);
		p.visuaisAdquiridos = Lista(PlayerPrefs.GetString("visuais", COBERTURA_PADRAO + "," + ROUPA_PADRAO));
		p.coberturaAtiva = PlayerPrefs.GetString("cobertura", COBERTURA_PADRAO);
		p.roupaAtiva = PlayerPrefs.GetString("roupa", ROUPA_PADRAO);
		// Only a stored 1 reads as true; any other stored number is false.
		p.pegouGratis = PlayerPrefs.GetInt("pegouGratis", 0) == 1;
		p.transportesAdquiridos = Lista(PlayerPrefs.GetString("transportes", string.Empty));
		p.transportePadrao = PlayerPrefs.GetString("transportePadrao", string.Empty);
		p.conquistas = Lista(PlayerPrefs.GetString("conquistas", string.Empty));
		p.maxMoedas = PlayerPrefs.GetInt("maxMoedas", 0);
		p.maxLatifas = PlayerPrefs.GetInt("maxLatifas", 0);
		p.maxEsmeraldas = PlayerPrefs.GetInt("maxEsmeraldas", 0);
		p.maxDistancia = PlayerPrefs.GetInt("maxDistancia", 0);
		p.maxPontos = PlayerPrefs.GetInt("maxPontos", 0);
		p.moedasTotais = PlayerPrefs.GetInt("moedasTotais", 0);
		p.latifasTotais = PlayerPrefs.GetInt("latifasTotais", 0);
		p.esmeraldasTotais = PlayerPrefs.GetInt("esmeraldasTotais", 0);
		p.distanciaTotal = PlayerPrefs.GetInt("distanciaTotal", 0);
		p.pontosTotais = PlayerPrefs.GetInt("pontosTotais", 0);
		p.desbloqueouVisual = PlayerPrefs.GetInt("desVis", 0) == 1;
		p.removeuAds = PlayerPrefs.GetInt("removeuAds", 0) == 1;
		p.jogoAvaliado = PlayerPrefs.GetInt("jogoAvaliado", 0) == 1;
		// The ad state is handed on as soon as the save is read.
		Anuncios.SetRemoveuAds(p.removeuAds);

		// Salvar writes idioma every time it runs, so this key marks a save that has gone through
		// Salvar at least once.
		if (PlayerPrefs.HasKey("idioma")) {
			// Enum.Parse needs the member name that Salvar stores with ToString; a name that
			// matches no Idioma member makes it throw. The options are set before TrocarIdioma, so
			// a Textos created inside that call reads the saved language.
			Opcoes.SetOpcoes(new Opcoes(PlayerPrefs.GetInt("vibrar", 1) == 1, PlayerPrefs.GetInt("audio", 1) == 1,
				(Idioma)Enum.Parse(typeof(Idioma), PlayerPrefs.GetString("idioma")), PlayerPrefs.GetInt("dicas", 1) == 1,
				PlayerPrefs.GetInt("modoEconomico", 0) == 1, PlayerPrefs.GetInt("social", 0) == 1));
			Textos.TrocarIdioma(Opcoes.GetOpcoes().GetIdioma());
		}

		// Salvar always writes cameloNivel, so this key marks a stored camel. The level is read
		// without a default only after this check, and a missing experience reads as 0.
		if (PlayerPrefs.HasKey("cameloNivel"))
			// A part missing from a hand-written save is the default one, as in GetPadrao.
			CameloBlindado.SetCameloBlindado(new CameloBlindado(PlayerPrefs.GetString("cameloArmaduras", "ARC000"), PlayerPrefs.GetString("cameloArmas", "AC000"),
				PlayerPrefs.GetString("cameloEspeciais", "EC000"), PlayerPrefs.GetString("cameloArmadura", "ARC000"), PlayerPrefs.GetString("cameloArma", "AC000"),
				PlayerPrefs.GetString("cameloEspecial", "EC000"), PlayerPrefs.GetInt("cameloNivel"), PlayerPrefs.GetInt("cameloExperiencia")));
		else
			CameloBlindado.GetPadrao();
		// The options and the camel are installed as side effects; only the player's own fields
		// come back in p.
		return p;
	}

	private static List<string> Lista(string s)
	{
		// Empty pieces are dropped, so an empty string gives an empty list and "A,,B" gives two
		// entries. This reverses Salvar's comma Join as long as no code contains a comma.
		return new List<string>(s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
	}

	/// <summary>
	/// Writes the save into PlayerPrefs; gravar also writes PlayerPrefs to storage.
	/// </summary>
	public virtual void Salvar(bool gravar)
	{
		// Each key here matches one that Carregar reads, so a new field needs both a write here
		// and a read there, with a default.
		PlayerPrefs.SetInt("moedas", moedas);
		PlayerPrefs.SetInt("esmeraldas", esmeraldas);
		// A list of CAPACETE and CAMISETA is stored as "CAPACETE,CAMISETA", which Lista splits
		// again on load.
		PlayerPrefs.SetString("visuais", string.Join(",", visuaisAdquiridos));
		PlayerPrefs.SetString("cobertura", coberturaAtiva);
		PlayerPrefs.SetString("roupa", roupaAtiva);
		PlayerPrefs.SetInt("pegouGratis", Utilidades.BooleanToInt(pegouGratis));
		PlayerPrefs.SetString("transportes", string.Join(",", transportesAdquiridos));
		PlayerPrefs.SetString("transportePadrao", transportePadrao);
		PlayerPrefs.SetString("conquistas", string.Join(",", conquistas));
		PlayerPrefs.SetInt("maxMoedas", maxMoedas);
		PlayerPrefs.SetInt("maxLatifas", maxLatifas);
		PlayerPrefs.SetInt("maxEsmeraldas", maxEsmeraldas);
		PlayerPrefs.SetInt("maxDistancia", maxDistancia);
		PlayerPrefs.SetInt("maxPontos", maxPontos);
		PlayerPrefs.SetInt("moedasTotais", moedasTotais);
		PlayerPrefs.SetInt("latifasTotais", latifasTotais);
		PlayerPrefs.SetInt("esmeraldasTotais", esmeraldasTotais);
		PlayerPrefs.SetInt("distanciaTotal", distanciaTotal);
		PlayerPrefs.SetInt("pontosTotais", pontosTotais);
		PlayerPrefs.SetInt("desVis", Utilidades.BooleanToInt(desbloqueouVisual));
		PlayerPrefs.SetInt("removeuAds", Utilidades.BooleanToInt(removeuAds));
		PlayerPrefs.SetInt("jogoAvaliado", Utilidades.BooleanToInt(jogoAvaliado));

		// The options and the camel are written in the same call as the player, so one Salvar
		// leaves all three matching each other in PlayerPrefs.
		Opcoes opcoes = GetOpcoes();
		PlayerPrefs.SetInt("vibrar", opcoes.GetVibrarEmInt());
		PlayerPrefs.SetInt("audio", opcoes.GetAudioEmInt());
		PlayerPrefs.SetString("idioma", opcoes.GetIdioma().ToString());
		PlayerPrefs.SetInt("dicas", opcoes.GetDicasEmInt());
		PlayerPrefs.SetInt("modoEconomico", opcoes.GetModoEconomicoEmInt());
		PlayerPrefs.SetInt("social", opcoes.GetSocialEmInt());

		// Written under the keys Carregar passes to the CameloBlindado constructor; cameloNivel
		// also marks that a camel was saved.
		CameloBlindado camelo = CameloBlindado.GetCameloBlindado();
		PlayerPrefs.SetString("cameloArmas", camelo.GetPartesCompradas(TipoDeParteCamelo.ARMA));
		PlayerPrefs.SetString("cameloArmaduras", camelo.GetPartesCompradas(TipoDeParteCamelo.ARMADURA));
		PlayerPrefs.SetString("cameloEspeciais", camelo.GetPartesCompradas(TipoDeParteCamelo.ESPECIAL));
		PlayerPrefs.SetString("cameloArma", camelo.GetParteCod(TipoDeParteCamelo.ARMA));
		PlayerPrefs.SetString("cameloArmadura", camelo.GetParteCod(TipoDeParteCamelo.ARMADURA));
		PlayerPrefs.SetString("cameloEspecial", camelo.GetParteCod(TipoDeParteCamelo.ESPECIAL));
		PlayerPrefs.SetInt("cameloNivel", camelo.GetNivel());
		PlayerPrefs.SetInt("cameloExperiencia", camelo.GetExperiencia());

		// With gravar false, the values are only set in PlayerPrefs; they go to storage on a later
		// Salvar(true) or PlayerPrefs.Save.
		if (gravar)
			PlayerPrefs.Save();
	}

	public virtual PlayerStatus GetPlayerStatus()
	{
		// Unity's bool test treats a destroyed object as missing, so after a scene change the
		// reference is looked up again. The result is still null when the scene has no
		// PlayerStatus.
		if (!playerStatus)
			playerStatus = (PlayerStatus)UnityEngine.Object.FindObjectOfType(typeof(PlayerStatus));
		return playerStatus;
	}

	public virtual Opcoes GetOpcoes()
	{
		return Opcoes.GetOpcoes();
	}

	/// <summary>
	/// Writes a run into the save: its figures, the score made of them, the records and the totals.
	/// Returns the score, distance, coins, emeralds and latifas, each marked when it is a record.
	/// </summary>
	public virtual Placar[] RegistrarPartida(int _distancia, int _moedas, int _esmeraldas, int _latifas)
	{
		// These figures stay until the next run overwrites them; GetValorAtual in the achievement
		// checks reads them.
		distancia = _distancia;
		moedasColetadas = _moedas;
		esmeraldasColetadas = _esmeraldas;
		latifas = _latifas;
		// Weights: 10 per metre, 1 per coin, 100 per emerald and 50 per latifa. For 120 m, 30
		// coins, 2 emeralds and 3 latifas: 1200 + 30 + 200 + 150 = 1580.
		pontos = _distancia * 10 + _moedas + _esmeraldas * 100 + _latifas * 50;
		moedas += _moedas;
		esmeraldas += _esmeraldas;

		// Built before the maxima are raised, so each flag compares the run with the record as it
		// stood before it. The test is strict, so equalling a record is not marked: with maxPontos
		// at 1500, 1580 is marked and becomes the record, and a later 1580 is not marked.
		Placar[] placar = new Placar[] {
			new Placar(pontos, pontos > maxPontos),
			new Placar(distancia, distancia > maxDistancia),
			new Placar(_moedas, _moedas > maxMoedas),
			new Placar(_esmeraldas, _esmeraldas > maxEsmeraldas),
			new Placar(latifas, latifas > maxLatifas)
		};
		maxPontos = Math.Max(maxPontos, pontos);
		maxDistancia = Math.Max(maxDistancia, distancia);
		maxMoedas = Math.Max(maxMoedas, _moedas);
		maxEsmeraldas = Math.Max(maxEsmeraldas, _esmeraldas);
		maxLatifas = Math.Max(maxLatifas, latifas);
		// Nothing here saves; the run is kept only once Salvar runs.
		pontosTotais += pontos;
		distanciaTotal += distancia;
		moedasTotais += _moedas;
		esmeraldasTotais += _esmeraldas;
		latifasTotais += latifas;
		return placar;
	}

	public virtual int GetMoedas() { return moedas; }
	public virtual int GetEsmeraldas() { return esmeraldas; }
	public virtual void AddMoedas(int qtd) { moedas += qtd; }
	public virtual void RemoveMoedas(int qtd) { moedas -= qtd; }
	public virtual void AddEsmeraldas(int qtd) { esmeraldas += qtd; }
	public virtual void RemoveEsmeraldas(int qtd) { esmeraldas -= qtd; }

	/// <summary>
	/// The live list is returned, so a caller that changes it changes what Salvar writes.
	/// </summary>
	public virtual List<string> GetVisualAdquirido() { return visuaisAdquiridos; }
	/// <summary>
	/// Duplicates are not checked, here or in the vehicle and achievement adders: a code added
	/// twice is stored twice.
	/// </summary>
	public virtual void AddVisualAdquirido(string codigo) { visuaisAdquiridos.Add(codigo); }
	public virtual bool JaPegouGratis() { return pegouGratis; }
	public virtual void PegouGratis() { pegouGratis = true; }

	public virtual string GetVisualAtivo(TipoDeParteQualario tipo)
	{
		// Any tipo other than COBERTURA reads the outfit, and SetVisualAtivo splits the same way.
		return (tipo == TipoDeParteQualario.COBERTURA) ? coberturaAtiva : roupaAtiva;
	}

	public virtual void SetVisualAtivo(string codigo, TipoDeParteQualario tipo)
	{
		if (tipo == TipoDeParteQualario.COBERTURA)
			coberturaAtiva = codigo;
		else
			roupaAtiva = codigo;
	}

	public virtual List<string> GetTransportesAdquiridos() { return transportesAdquiridos; }
	public virtual void AddTransporteAdquirido(string codigo) { transportesAdquiridos.Add(codigo); }

	/// <summary>
	/// On foot (Qualario) when no vehicle was mounted.
	/// </summary>
	public virtual Transporte GetTransportePadrao()
	{
		// Empty is the load default, so a new save starts on foot.
		if (transportePadrao == string.Empty)
			return Transporte.GetQualario();
		return Transporte.GetTransportePorCodigo(transportePadrao);
	}

	/// <summary>
	/// Only the code is stored; GetTransportePadrao looks the vehicle up again by that code.
	/// </summary>
	public virtual void SetTransportePadrao(Transporte t) { transportePadrao = t.codigo; }

	public virtual List<string> GetConquistas() { return conquistas; }
	public virtual void AddConquista(string codigo) { conquistas.Add(codigo); }

	public virtual int GetMoedasColetadas() { return moedasColetadas; }
	public virtual int GetEsmeraldasColetadas() { return esmeraldasColetadas; }
	public virtual int GetMaxMoedas() { return maxMoedas; }
	public virtual int GetMaxLatifas() { return maxLatifas; }
	public virtual int GetMaxEsmeraldas() { return maxEsmeraldas; }
	public virtual int GetMaxDistancia() { return maxDistancia; }
	public virtual int GetMaxPontos() { return maxPontos; }
	public virtual int GetMoedasTotais() { return moedasTotais; }
	public virtual int GetLatifasTotais() { return latifasTotais; }
	public virtual int GetEsmeraldasTotais() { return esmeraldasTotais; }
	public virtual int GetDistanciaTotal() { return distanciaTotal; }
	public virtual int GetPontosTotais() { return pontosTotais; }
}
