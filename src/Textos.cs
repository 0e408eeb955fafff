/*
 * Holds every interface text of the menus and screens, and the tweet templates, in the current
 * language, in one shared object. ConsomeTextos fills an array indexed by the TextosEnum value.
 * The constructor fills it in the options' language, and TrocarIdioma refills it whenever the
 * language switches, overwriting the same entries each time. Screens read plain texts through
 * GetTexto, texts with a '#' slot through GetTextoReplace, and tweets through the two Twitter
 * methods, which fill their templates with String.Format. Opcoes must already hold its options
 * before the first GetInstance, because the constructor reads the language from there.
 */
using System;
using UnityEngine;

/// <summary>
/// Interface texts of the menus and screens, in English and Portuguese. One instance is shared
/// by every screen (GetInstance); TrocarIdioma reloads it in another language.
/// </summary>
[System.Serializable]
public class Textos
{
	[NonSerialized]
	private static Textos instancia;

	// Indexed by the integer value of TextosEnum.
	private string[] arrayDeTextos;

	// Templates for string.Format. The run tweet takes {0} distance, {1} latifas and {2} points;
	// the look tweets take {0} the look's Twitter name.
	private string textoTwitter;
	private string textoTwitterCobertura;
	/// <summary>
	/// The SemNome variants have no placeholder and are used whole when the name is empty.
	/// </summary>
	private string textoTwitterCoberturaSemNome;
	private string textoTwitterRoupa;
	private string textoTwitterRoupaSemNome;

	/// <summary>
	/// Fills the texts in the language of the options, so that any instance can be read at once.
	/// </summary>
	public Textos()
	{
		// One slot per TextosEnum member. A slot that ConsomeTextos does not set stays null until
		// some language sets it.
		this.arrayDeTextos = new string[Enum.GetValues(typeof(TextosEnum)).Length];
		// Because the language is read here, whichever call creates the instance gets the current
		// option. In PlayerInfo.Carregar, TrocarIdioma may create the instance already in the
		// saved language and then fill that language a second time, which only rewrites the same
		// strings.
		this.ConsomeTextos(Opcoes.GetOpcoes().GetIdioma());
	}

	/// <summary>
	/// Created on first use, in the language of Opcoes.GetOpcoes().GetIdioma().
	/// </summary>
	public static Textos GetInstance()
	{
		// Once created, the instance is kept. This check does not look at Opcoes again, so later
		// language changes reach the texts only through TrocarIdioma.
		if (instancia == null)
		{
			instancia = new Textos();
		}
		return instancia;
	}

	/// <summary>
	/// Reloads the shared instance's texts in that language, creating the instance if needed.
	/// </summary>
	public static void TrocarIdioma(Idioma idioma)
	{
		// Only the texts change; Opcoes is left as it is. If the options are not set too, the
		// options and the texts disagree, and Salvar stores the options' language.
		// PlayerInfo.Carregar avoids this by setting the options first.
		GetInstance().ConsomeTextos(idioma);
	}

	/// <summary>
	/// A value outside TextosEnum, or a text never filled, gives "n/a".
	/// </summary>
	public virtual string GetTexto(TextosEnum t)
	{
		// Example: a TextosEnum value cast from -1, or from the number of members, fails this
		// range test.
		int indice = (int)t;
		if (indice < 0 || indice >= this.arrayDeTextos.Length)
		{
			return "n/a";
		}
		string texto = this.arrayDeTextos[indice];
		// An empty string counts as missing as well, so no entry can be blank on purpose.
		if (String.IsNullOrEmpty(texto))
		{
			return "n/a";
		}
		return texto;
	}

	/// <summary>
	/// The text with every '#' replaced by valor (a null valor removes the '#').
	/// </summary>
	public virtual string GetTextoReplace(TextosEnum t, string valor)
	{
		// Example: NIVEL_NECESSARIO with valor "5" gives "Needs level 5" in English and "Requer
		// nível 5" in Portuguese. A missing text gives "n/a", which has no '#' to fill.
		return this.GetTexto(t).Replace("#", valor ?? string.Empty);
	}

	/// <summary>
	/// Tweet about a run. Not escaped: GUITelaDePontos.CompartilharNoTwitter escapes it with
	/// WWW.EscapeURL and appends the hashtags itself.
	/// </summary>
	public virtual string GetTextoTwitter(int distancia, int latifas, int pontos)
	{
		return String.Format(this.textoTwitter, distancia, latifas, pontos);
	}

	/// <summary>
	/// Tweet about a look just got, already escaped with WWW.EscapeURL: CustomizarQualario puts
	/// it straight into the tweet URL. An empty name gives a tweet without it.
	/// </summary>
	public virtual string GetTextoTwitterAcessorios(string nomeTwitter, TipoDeParteQualario tipo)
	{
		// Trim makes a name made only of spaces count as empty, and a null name becomes empty
		// first.
		string nome = (nomeTwitter ?? string.Empty).Trim();
		string texto;
		// Only ROUPA picks the outfit texts; any other tipo, COBERTURA included, picks the hat
		// texts.
		if (tipo == TipoDeParteQualario.ROUPA)
		{
			texto = (nome == string.Empty) ? this.textoTwitterRoupaSemNome : String.Format(this.textoTwitterRoupa, nome);
		}
		else
		{
			texto = (nome == string.Empty) ? this.textoTwitterCoberturaSemNome : String.Format(this.textoTwitterCobertura, nome);
		}
		// The escaping also covers the template's own hashtag, so its '#' stays part of the tweet
		// text and does not start a URL fragment.
		return WWW.EscapeURL(texto);
	}

	/// <summary>
	/// Fills every text. PORTUGUESE fills Portuguese; any other value (ENGLISH, NENHUM) fills
	/// English. Callers append "..." to the texts of the store and loading states, "!" to FR007,
	/// "!!!" to NOVO_RECORDE and ":" to RECOMPENSA, so those texts end without punctuation.
	/// </summary>
	private void ConsomeTextos(Idioma idioma)
	{
		// A new Idioma member falls into the English branch until it gets a branch of its own.
		if (idioma == Idioma.PORTUGUESE)
		{
			// Both branches set the same entries in the same order, so a switch in either
			// direction overwrites every text the other language set.
			this.arrayDeTextos[(int)TextosEnum.ARMADURAS] = "Armaduras";
			this.arrayDeTextos[(int)TextosEnum.ARMAS] = "Armas";
			this.arrayDeTextos[(int)TextosEnum.AUDIO] = "Áudio";
			this.arrayDeTextos[(int)TextosEnum.AVALIAR_JOGO] = "Avaliar o jogo";
			this.arrayDeTextos[(int)TextosEnum.AVANCAR] = "Avançar";
			this.arrayDeTextos[(int)TextosEnum.CAMELO_BLINDADO] = "CAMELO BLINDADO";
			this.arrayDeTextos[(int)TextosEnum.CANCELAR] = "Cancelar";
			this.arrayDeTextos[(int)TextosEnum.CARREGANDO] = "Carregando";
			this.arrayDeTextos[(int)TextosEnum.COMPRAR] = "Comprar";
			this.arrayDeTextos[(int)TextosEnum.CONECTANDO] = "Conectando";
			this.arrayDeTextos[(int)TextosEnum.CONFIGURACOES] = "CONFIGURAÇÕES";
			this.arrayDeTextos[(int)TextosEnum.CONQUISTAS] = "CONQUISTAS";
			this.arrayDeTextos[(int)TextosEnum.CONQUISTAS_ALCANCADAS] = "CONQUISTAS ALCANÇADAS";
			this.arrayDeTextos[(int)TextosEnum.CREDITOS] = "CRÉDITOS";
			this.arrayDeTextos[(int)TextosEnum.CUSTOMIZAR] = "Personalizar";
			this.arrayDeTextos[(int)TextosEnum.DESBLOQUEAR_RECURSO] = "Desbloquear";
			this.arrayDeTextos[(int)TextosEnum.DESCONHECIDO] = "Desconhecido";
			// DESEJA_SAIR, SIM and NAO make up MenuPrincipal's quit box.
			this.arrayDeTextos[(int)TextosEnum.DESEJA_SAIR] = "Deseja sair do jogo?";
			this.arrayDeTextos[(int)TextosEnum.DESISTIR] = "Desistir";
			this.arrayDeTextos[(int)TextosEnum.DESLIGADO] = "Desligado";
			this.arrayDeTextos[(int)TextosEnum.DICA] = "Dica";
			this.arrayDeTextos[(int)TextosEnum.DICAS] = "Dicas";
			this.arrayDeTextos[(int)TextosEnum.DISTANCIA] = "Distância";
			this.arrayDeTextos[(int)TextosEnum.EQUIPADO] = "Equipado";
			this.arrayDeTextos[(int)TextosEnum.EQUIPAR] = "Equipar";
			this.arrayDeTextos[(int)TextosEnum.ESMERALDAS] = "Esmeraldas";
			this.arrayDeTextos[(int)TextosEnum.ESPECIAIS] = "Especiais";
			this.arrayDeTextos[(int)TextosEnum.EXPERIENCIA] = "Experiência";
			this.arrayDeTextos[(int)TextosEnum.FIM_DE_JOGO] = "FIM DE JOGO";
			this.arrayDeTextos[(int)TextosEnum.FR003] = "Conquista secreta.";
			this.arrayDeTextos[(int)TextosEnum.FR006] = "Loja";
			this.arrayDeTextos[(int)TextosEnum.FR007] = "Seu Camelo já está no nível máximo";
			this.arrayDeTextos[(int)TextosEnum.FR010] = "Buscando produtos";
			this.arrayDeTextos[(int)TextosEnum.FR011] = "A loja está indisponível no momento.";
			this.arrayDeTextos[(int)TextosEnum.FR012] = "Entregando sua compra";
			this.arrayDeTextos[(int)TextosEnum.FR014] = "Desistir desta partida?";
			this.arrayDeTextos[(int)TextosEnum.FR015] = "Buscando suas compras";
			this.arrayDeTextos[(int)TextosEnum.FR016] = "Nenhuma compra encontrada";
			this.arrayDeTextos[(int)TextosEnum.FR017] = "Compras restauradas";
			this.arrayDeTextos[(int)TextosEnum.FR024] = "Sincronizando";
			this.arrayDeTextos[(int)TextosEnum.FR025] = "Você já comprou este produto.";
			// The '#' in FR026, FR029 and NIVEL_NECESSARIO is the slot that GetTextoReplace fills;
			// these three are the only texts in the array that carry one.
			this.arrayDeTextos[(int)TextosEnum.FR026] = "E você ainda ganha # moedas!";
			this.arrayDeTextos[(int)TextosEnum.FR027] = "Desbloqueie todos os visuais.";
			this.arrayDeTextos[(int)TextosEnum.FR028] = "Vista qualquer chapéu ou roupa.";
			this.arrayDeTextos[(int)TextosEnum.FR029] = "Tweetar para ganhar # de graça?";
			this.arrayDeTextos[(int)TextosEnum.GRATIS] = "Grátis";
			this.arrayDeTextos[(int)TextosEnum.HISTORICO] = "Histórico";
			this.arrayDeTextos[(int)TextosEnum.IDIOMA] = "Idioma";
			this.arrayDeTextos[(int)TextosEnum.INDISPONIVEL] = "Indisponível";
			this.arrayDeTextos[(int)TextosEnum.IR_AO_MENU] = "Ir ao menu";
			// JOGAR labels MenuPrincipal's play button, which is drawn with the botaoJogar style.
			this.arrayDeTextos[(int)TextosEnum.JOGAR] = "Jogar";
			this.arrayDeTextos[(int)TextosEnum.JOGAR_DE_NOVO] = "Jogar de novo";
			this.arrayDeTextos[(int)TextosEnum.JOGO_EM_PAUSA] = "JOGO EM PAUSA";
			this.arrayDeTextos[(int)TextosEnum.LIGADO] = "Ligado";
			// LOJA labels the store button that PlayerHUD.HUDCompacto draws next to the balance.
			this.arrayDeTextos[(int)TextosEnum.LOJA] = "LOJA";
			this.arrayDeTextos[(int)TextosEnum.MAIS_JOGOS] = "Mais jogos";
			this.arrayDeTextos[(int)TextosEnum.MOEDAS] = "Moedas";
			this.arrayDeTextos[(int)TextosEnum.MONTADO] = "Montado";
			this.arrayDeTextos[(int)TextosEnum.MONTAR] = "Montar";
			this.arrayDeTextos[(int)TextosEnum.NAO] = "Não";
			this.arrayDeTextos[(int)TextosEnum.NIVEL] = "Nível";
			this.arrayDeTextos[(int)TextosEnum.NIVEL_NECESSARIO] = "Requer nível #";
			this.arrayDeTextos[(int)TextosEnum.NOVO_RECORDE] = "Novo recorde";
			this.arrayDeTextos[(int)TextosEnum.OPCOES] = "Opções";
			this.arrayDeTextos[(int)TextosEnum.PONTUACAO] = "Pontuação";
			this.arrayDeTextos[(int)TextosEnum.PULAR_NIVEL] = "Pular para o próximo nível";
			this.arrayDeTextos[(int)TextosEnum.RECOMPENSA] = "Recompensa";
			this.arrayDeTextos[(int)TextosEnum.RECORDES] = "Recordes";
			this.arrayDeTextos[(int)TextosEnum.REMOVER_ANUNCIOS] = "Remover anúncios";
			this.arrayDeTextos[(int)TextosEnum.RESGATAR_COMPRAS] = "Restaurar compras";
			this.arrayDeTextos[(int)TextosEnum.RETOMAR] = "Continuar";
			this.arrayDeTextos[(int)TextosEnum.SELECIONAR] = "Selecionar";
			this.arrayDeTextos[(int)TextosEnum.SIM] = "Sim";
			this.arrayDeTextos[(int)TextosEnum.STATUS] = "ESTATÍSTICAS";
			// MenuPrincipal shows TOQUE_NO_QUALARIO in both its touchscreen layout and its other
			// layout, so this one text serves both.
			this.arrayDeTextos[(int)TextosEnum.TOQUE_NO_QUALARIO] = "Toque no Qualario para jogar";
			this.arrayDeTextos[(int)TextosEnum.TRABALHANDO] = "Processando";
			this.arrayDeTextos[(int)TextosEnum.TRANSPORTES] = "Transportes";
			this.arrayDeTextos[(int)TextosEnum.TWEETAR] = "Tweetar";
			// MenuPrincipal follows VERSAO with a space and the version number.
			this.arrayDeTextos[(int)TextosEnum.VERSAO] = "Versão";
			this.arrayDeTextos[(int)TextosEnum.VESTINDO] = "Vestindo";
			this.arrayDeTextos[(int)TextosEnum.VESTIR] = "Vestir";
			this.arrayDeTextos[(int)TextosEnum.VISUAL] = "Visual";
			this.arrayDeTextos[(int)TextosEnum.VOLTAR] = "Voltar";

			// Takes the same argument order as the English template and, unlike the look
			// templates, carries no hashtag.
			this.textoTwitter = "Corri {0} m com o Qualario, salvei {1} latifas e fiz {2} pontos! Consegue me superar?";
			this.textoTwitterCobertura = "Acabei de ganhar o chapéu {0} para o Qualario! #QualarioGame";
			this.textoTwitterCoberturaSemNome = "Acabei de ganhar um chapéu novo para o Qualario! #QualarioGame";
			this.textoTwitterRoupa = "Acabei de ganhar a roupa {0} para o Qualario! #QualarioGame";
			this.textoTwitterRoupaSemNome = "Acabei de ganhar uma roupa nova para o Qualario! #QualarioGame";
		}
		else
		{
			// The same GUIRects rects draw these texts in both languages, so a text that runs
			// longer than its Portuguese counterpart must still fit the same space.
			this.arrayDeTextos[(int)TextosEnum.ARMADURAS] = "Armour";
			this.arrayDeTextos[(int)TextosEnum.ARMAS] = "Weapons";
			this.arrayDeTextos[(int)TextosEnum.AUDIO] = "Audio";
			this.arrayDeTextos[(int)TextosEnum.AVALIAR_JOGO] = "Rate the game";
			this.arrayDeTextos[(int)TextosEnum.AVANCAR] = "Next";
			this.arrayDeTextos[(int)TextosEnum.CAMELO_BLINDADO] = "ARMOURED CAMEL";
			this.arrayDeTextos[(int)TextosEnum.CANCELAR] = "Cancel";
			this.arrayDeTextos[(int)TextosEnum.CARREGANDO] = "Loading";
			this.arrayDeTextos[(int)TextosEnum.COMPRAR] = "Buy";
			this.arrayDeTextos[(int)TextosEnum.CONECTANDO] = "Connecting";
			this.arrayDeTextos[(int)TextosEnum.CONFIGURACOES] = "SETTINGS";
			this.arrayDeTextos[(int)TextosEnum.CONQUISTAS] = "ACHIEVEMENTS";
			this.arrayDeTextos[(int)TextosEnum.CONQUISTAS_ALCANCADAS] = "ACHIEVEMENTS UNLOCKED";
			this.arrayDeTextos[(int)TextosEnum.CREDITOS] = "CREDITS";
			this.arrayDeTextos[(int)TextosEnum.CUSTOMIZAR] = "Customize";
			this.arrayDeTextos[(int)TextosEnum.DESBLOQUEAR_RECURSO] = "Unlock";
			this.arrayDeTextos[(int)TextosEnum.DESCONHECIDO] = "Unknown";
			this.arrayDeTextos[(int)TextosEnum.DESEJA_SAIR] = "Quit the game?";
			this.arrayDeTextos[(int)TextosEnum.DESISTIR] = "Quit";
			this.arrayDeTextos[(int)TextosEnum.DESLIGADO] = "Off";
			this.arrayDeTextos[(int)TextosEnum.DICA] = "Hint";
			this.arrayDeTextos[(int)TextosEnum.DICAS] = "Hints";
			this.arrayDeTextos[(int)TextosEnum.DISTANCIA] = "Distance";
			this.arrayDeTextos[(int)TextosEnum.EQUIPADO] = "Equipped";
			this.arrayDeTextos[(int)TextosEnum.EQUIPAR] = "Equip";
			this.arrayDeTextos[(int)TextosEnum.ESMERALDAS] = "Emeralds";
			this.arrayDeTextos[(int)TextosEnum.ESPECIAIS] = "Specials";
			this.arrayDeTextos[(int)TextosEnum.EXPERIENCIA] = "Experience";
			this.arrayDeTextos[(int)TextosEnum.FIM_DE_JOGO] = "GAME OVER";
			this.arrayDeTextos[(int)TextosEnum.FR003] = "Hidden achievement.";
			this.arrayDeTextos[(int)TextosEnum.FR006] = "Store";
			this.arrayDeTextos[(int)TextosEnum.FR007] = "Your Camel is already at the top level";
			this.arrayDeTextos[(int)TextosEnum.FR010] = "Looking for products";
			this.arrayDeTextos[(int)TextosEnum.FR011] = "The store is unavailable right now.";
			this.arrayDeTextos[(int)TextosEnum.FR012] = "Delivering your purchase";
			this.arrayDeTextos[(int)TextosEnum.FR014] = "Quit this run?";
			this.arrayDeTextos[(int)TextosEnum.FR015] = "Looking for your purchases";
			this.arrayDeTextos[(int)TextosEnum.FR016] = "No purchases found";
			this.arrayDeTextos[(int)TextosEnum.FR017] = "Purchases restored";
			this.arrayDeTextos[(int)TextosEnum.FR024] = "Synchronizing";
			this.arrayDeTextos[(int)TextosEnum.FR025] = "You have already bought this product.";
			// Same '#' slot as the Portuguese FR026: GetTextoReplace with "100" gives "And you
			// also get 100 coins!".
			this.arrayDeTextos[(int)TextosEnum.FR026] = "And you also get # coins!";
			this.arrayDeTextos[(int)TextosEnum.FR027] = "Unlock every look.";
			this.arrayDeTextos[(int)TextosEnum.FR028] = "Wear any hat or outfit.";
			this.arrayDeTextos[(int)TextosEnum.FR029] = "Tweet to get # for free?";
			this.arrayDeTextos[(int)TextosEnum.GRATIS] = "Free";
			this.arrayDeTextos[(int)TextosEnum.HISTORICO] = "All time";
			this.arrayDeTextos[(int)TextosEnum.IDIOMA] = "Language";
			this.arrayDeTextos[(int)TextosEnum.INDISPONIVEL] = "Unavailable";
			this.arrayDeTextos[(int)TextosEnum.IR_AO_MENU] = "Go to menu";
			this.arrayDeTextos[(int)TextosEnum.JOGAR] = "Play";
			this.arrayDeTextos[(int)TextosEnum.JOGAR_DE_NOVO] = "Play again";
			this.arrayDeTextos[(int)TextosEnum.JOGO_EM_PAUSA] = "GAME PAUSED";
			this.arrayDeTextos[(int)TextosEnum.LIGADO] = "On";
			this.arrayDeTextos[(int)TextosEnum.LOJA] = "STORE";
			this.arrayDeTextos[(int)TextosEnum.MAIS_JOGOS] = "More games";
			this.arrayDeTextos[(int)TextosEnum.MOEDAS] = "Coins";
			this.arrayDeTextos[(int)TextosEnum.MONTADO] = "Riding";
			this.arrayDeTextos[(int)TextosEnum.MONTAR] = "Ride";
			this.arrayDeTextos[(int)TextosEnum.NAO] = "No";
			this.arrayDeTextos[(int)TextosEnum.NIVEL] = "Level";
			this.arrayDeTextos[(int)TextosEnum.NIVEL_NECESSARIO] = "Needs level #";
			this.arrayDeTextos[(int)TextosEnum.NOVO_RECORDE] = "New record";
			this.arrayDeTextos[(int)TextosEnum.OPCOES] = "Options";
			this.arrayDeTextos[(int)TextosEnum.PONTUACAO] = "Score";
			this.arrayDeTextos[(int)TextosEnum.PULAR_NIVEL] = "Skip to the next level";
			this.arrayDeTextos[(int)TextosEnum.RECOMPENSA] = "Reward";
			this.arrayDeTextos[(int)TextosEnum.RECORDES] = "Records";
			this.arrayDeTextos[(int)TextosEnum.REMOVER_ANUNCIOS] = "Remove ads";
			this.arrayDeTextos[(int)TextosEnum.RESGATAR_COMPRAS] = "Restore purchases";
			this.arrayDeTextos[(int)TextosEnum.RETOMAR] = "Resume";
			this.arrayDeTextos[(int)TextosEnum.SELECIONAR] = "Select";
			this.arrayDeTextos[(int)TextosEnum.SIM] = "Yes";
			this.arrayDeTextos[(int)TextosEnum.STATUS] = "STATS";
			this.arrayDeTextos[(int)TextosEnum.TOQUE_NO_QUALARIO] = "Tap Qualario to play";
			this.arrayDeTextos[(int)TextosEnum.TRABALHANDO] = "Processing";
			this.arrayDeTextos[(int)TextosEnum.TRANSPORTES] = "Vehicles";
			this.arrayDeTextos[(int)TextosEnum.TWEETAR] = "Tweet";
			this.arrayDeTextos[(int)TextosEnum.VERSAO] = "Version";
			this.arrayDeTextos[(int)TextosEnum.VESTINDO] = "Wearing";
			this.arrayDeTextos[(int)TextosEnum.VESTIR] = "Wear";
			this.arrayDeTextos[(int)TextosEnum.VISUAL] = "Looks";
			this.arrayDeTextos[(int)TextosEnum.VOLTAR] = "Back";

			// {0} is the distance in metres, {1} the latifas and {2} the points, in the order
			// GetTextoTwitter passes them.
			this.textoTwitter = "I ran {0} m with Qualario, saved {1} latifas and scored {2} points! Can you beat that?";
			// The look templates end with their own #QualarioGame, which GetTextoTwitterAcessorios
			// escapes together with the rest of the text.
			this.textoTwitterCobertura = "I just got the {0} hat for Qualario! #QualarioGame";
			this.textoTwitterCoberturaSemNome = "I just got a new hat for Qualario! #QualarioGame";
			this.textoTwitterRoupa = "I just got the {0} outfit for Qualario! #QualarioGame";
			this.textoTwitterRoupaSemNome = "I just got a new outfit for Qualario! #QualarioGame";
		}
	}
}
