/*
 * Holds localized names and descriptions for the 34 achievement codes and hands them out by code
 * string. Awake allocates two parallel arrays. OnEnable reads the language from Opcoes, using
 * ENGLISH when it is NENHUM, and ConsomeTextos fills both arrays for that language. The getters
 * turn a code such as "CONQ05" into the enum with Enum.Parse and use its integer value as the
 * index. They lowercase the text and return "n/a" for an empty entry. Each description keeps a '#'
 * slot, which GetDescricaoReplace fills with a highlighted number supplied by the caller.
 */
using System;
using UnityEngine;

[Serializable()]
public class TextosConquistas : MonoBehaviour
{
	/// <summary>
	/// Achievement titles, indexed by the integer value of the EnumTextosConquistas member; it
	/// lines up slot for slot with arrayDeDescricoes.
	/// </summary>
	private string[] arrayDeNomes;

	/// <summary>
	/// Achievement descriptions in the same slots as arrayDeNomes; every text written here carries
	/// a '#' where the caller's number belongs.
	/// </summary>
	private string[] arrayDeDescricoes;

	/// <summary>
	/// Allocates the arrays before any text is loaded; Unity calls Awake before OnEnable, so
	/// ConsomeTextos finds them in place.
	/// </summary>
	public virtual void Awake()
	{
		// Every enum value used as an index must be below 34. A code whose value reaches 34 makes
		// the getters and ConsomeTextos throw IndexOutOfRangeException, so adding an achievement
		// means enlarging both arrays.
		this.arrayDeNomes = new string[34];
		this.arrayDeDescricoes = new string[34];
	}

	/// <summary>
	/// Runs on every enable, so the texts are reloaded from the current option each time the
	/// component is switched back on.
	/// </summary>
	public virtual void OnEnable()
	{
		Idioma idioma = Opcoes.GetOpcoes().GetIdioma();
		// With NENHUM neither branch of ConsomeTextos would write anything, so English is
		// substituted to get the arrays filled.
		if (idioma == Idioma.NENHUM)
		{
			idioma = Idioma.ENGLISH;
		}
		this.ConsomeTextos(idioma);
	}

	/// <summary>
	/// Returns the lowercased title for a code name, e.g. "CONQ05" gives "treasure hunter" in
	/// English or "caçador de tesouros" in Portuguese.
	/// </summary>
	public virtual string GetNome(string cod)
	{
		// Enum.Parse throws ArgumentException for a string that is not a member name. ToLower uses
		// the current culture and throws NullReferenceException on a slot that was never filled.
		string str = this.arrayDeNomes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		// The "n/a" fallback covers an empty string only; the comparison runs after lowercasing,
		// which keeps an empty text empty.
		return str != string.Empty ? str : "n/a";
	}

	/// <summary>
	/// Returns the lowercased description with its '#' left in place, e.g. "CONQ10" gives "run more
	/// than # meters in a match".
	/// </summary>
	public virtual string GetDescricao(string cod)
	{
		string str = this.arrayDeDescricoes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		return str != string.Empty ? str : "n/a";
	}

	/// <summary>
	/// Builds the display description by putting the caller's number in place of the '#'. For
	/// example, CONQ03 with n = 5000 yields "collect more than
	/// &lt;color='yellow'&gt;5000&lt;/color&gt; coins in your career" in English.
	/// </summary>
	public virtual string GetDescricaoReplace(string cod, int n)
	{
		// Lowercasing happens before the substitution, so the inserted markup and number keep
		// their own form.
		string str = this.arrayDeDescricoes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		// Replace swaps every '#' in the text, not just the first; a description without '#' comes
		// back unchanged with no number shown.
		str = str.Replace("#", string.Concat("<color='yellow'>", n, "</color>"));
		// An empty description contains no '#', so it stays empty and still maps to "n/a".
		return str != string.Empty ? str : "n/a";
	}

	/// <summary>
	/// Maps a code string to EnumTextosConquistas by member name, case-sensitively. A numeric
	/// string such as "5" also parses without error, giving the value 5 whether or not a member has
	/// that value.
	/// </summary>
	public virtual EnumTextosConquistas ConverteStringParaEnum(string txt)
	{
		return (EnumTextosConquistas)Enum.Parse(typeof(EnumTextosConquistas), txt);
	}

	/// <summary>
	/// Writes every slot for PORTUGUESE or ENGLISH, and any other value leaves both arrays as they
	/// were. The two ifs are independent, but at most one matches because idioma holds a single
	/// value.
	/// </summary>
	public virtual void ConsomeTextos(Idioma idioma)
	{
		// Both language branches assign all 34 CONQ slots, so switching language overwrites every
		// text from a previous load.
		if (idioma == Idioma.PORTUGUESE)
		{
			// CONQ00 to CONQ02 share one description; they differ only by the number the caller
			// passes to GetDescricaoReplace, which this class never stores.
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ00] = "Catador";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ00] = "Coletar mais de # moedas na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ01] = "Achado não é roubado";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ01] = "Coletar mais de # moedas na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ02] = "Cara de sorte";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ02] = "Coletar mais de # moedas na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ03] = "Jovem colecionador";
			// CONQ03 to CONQ05 switch from a single match to the whole career, again with the
			// number supplied by the caller.
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ03] = "Coletar mais de # moedas em toda carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ04] = "Garimpeiro";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ04] = "Coletar mais de # moedas em toda carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ05] = "Caçador de tesouros";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ05] = "Coletar mais de # moedas em toda carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ06] = "Um novo herói";
			// CONQ06 to CONQ08 share a latifa-count text; CONQ09 has its own wording but still
			// relies on the caller's number for the '#'.
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ06] = "Salvar pelo menos # latifa na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ07] = "Em busca dos amores";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ07] = "Salvar pelo menos # latifas na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ08] = "O apaixonado";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ08] = "Salvar pelo menos # latifas na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ09] = "Fiel a todas";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ09] = "Salvar todas as # latifas na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ10] = "Corridinha";
			// Distance achievements come in two groups of four entries: CONQ10 to CONQ13 per match
			// and CONQ14 to CONQ17 per career.
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ10] = "Correr mais de # metros na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ11] = "Praticando";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ11] = "Correr mais de # metros na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ12] = "Atleta";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ12] = "Correr mais de # metros na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ13] = "Infante";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ13] = "Correr mais de # metros na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ14] = "Vá em frente jovem";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ14] = "Correr mais de # metros na carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ15] = "Parece talentoso";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ15] = "Correr mais de # metros na carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ16] = "Mussoumaratonista";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ16] = "Correr mais de # metros na carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ17] = "Volta ao mundo";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ17] = "Correr mais de # metros na carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ18] = "Muitos pontos";
			// The score group (CONQ18 to CONQ21) and the emerald group (CONQ22 to CONQ27) follow
			// the same pattern of repeated texts separated only by the caller's number.
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ18] = "Faça pelo menos # pontos em toda sua carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ19] = "Ascensão dazarábia";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ19] = "Faça pelo menos # pontos em toda sua carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ20] = "Muitos zeros a vista";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ20] = "Faça pelo menos # pontos em toda sua carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ21] = "Quem bate meu recorde?";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ21] = "Faca pelo menos # pontos em toda sua carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ22] = "Amo pedras verdes";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ22] = "Colete mais de # esmeraldas na carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ23] = "São pedras bonitas";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ23] = "Colete mais de # esmeraldas na carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ24] = "Quero todas do mundo";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ24] = "Colete mais de # esmeraldas na carreira";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ25] = "Jóia Rara";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ25] = "Colete pelo menos # esmeraldas na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ26] = "Estou com sorte";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ26] = "Colete pelo menos # esmeraldas na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ27] = "Brilha mais que a Lua";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ27] = "Colete pelo menos # esmeraldas na partida";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ28] = "Nem ouro nem prata";
			// CONQ28 to CONQ30 measure distance without reviving, and CONQ31 to CONQ33 count
			// consecutive latifas. CONQ33 is the last code written, and its value must stay below
			// the array size of 34.
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ28] = "Corra pelo menos # metros sem reviver";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ29] = "Carcacinha";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ29] = "Corra pelo menos # metros sem reviver";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ30] = "Deus da corrida";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ30] = "Corra pelo menos # metros sem reviver";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ31] = "Marido atencioso";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ31] = "Salve ao menos # Latifas seguidas";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ32] = "Hoje é um dia especial";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ32] = "Salve ao menos # Latifas seguidas";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ33] = "Você se lembrou!";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ33] = "Salve ao menos # Latifas seguidas";
		}
		// The English block mirrors the Portuguese one slot for slot, so a code added to one list
		// needs an entry in the other, or that language leaves the slot unfilled.
		if (idioma == Idioma.ENGLISH)
		{
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ00] = "Collector";
			// Each description keeps its '#' just like the Portuguese one, so the same number
			// passed to GetDescricaoReplace fits either language.
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ00] = "Collect more than # coins in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ01] = "Not stolen";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ01] = "Collect more than # coins in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ02] = "Lucky guy";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ02] = "Collect more than # coins in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ03] = "Young collector";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ03] = "Collect more than # coins in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ04] = "Prospector";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ04] = "Collect more than # coins in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ05] = "Treasure Hunter";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ05] = "Collect more than # coins in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ06] = "The new hero";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ06] = "Save at least # latifas in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ07] = "For the loved ones";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ07] = "Save at least # latifas in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ08] = "The passionate";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ08] = "Save at least # latifas in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ09] = "Faithful to all";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ09] = "Save all the # latifas in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ10] = "Just a run";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ10] = "Run more than # meters in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ11] = "Practicing";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ11] = "Run more than # meters in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ12] = "Athlete";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ12] = "Run more than # meters in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ13] = "Footman";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ13] = "Run more than # meters in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ14] = "Go ahead";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ14] = "Run more than # meters in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ15] = "Looks talented";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ15] = "Run more than # meters in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ16] = "Mussoumarathoner";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ16] = "Run more than # meters in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ17] = "Around the world";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ17] = "Run more than # meters in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ18] = "Too many points";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ18] = "Score at least # points in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ19] = "Dazarábia's ascension";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ19] = "Score at least # points in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ20] = "A lot of zeros";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ20] = "Score at least # points in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ21] = "Who beats me?";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ21] = "Score at least # points in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ22] = "I love green rocks";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ22] = "Collect more than # emeralds in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ23] = "Beautiful rocks";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ23] = "Collect more than # emeralds in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ24] = "I want all";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ24] = "Collect more than # emeralds in your career";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ25] = "My precious";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ25] = "Collect at least # emeralds in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ26] = "I'm Feeling Lucky";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ26] = "Collect at least # emeralds in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ27] = "Brighter than the moon";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ27] = "Collect at least # emeralds in a match";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ28] = "Gold or silver?";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ28] = "Run at least # meters without reviving";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ29] = "Outgrowing";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ29] = "Run at least # meters without reviving";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ30] = "Running god";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ30] = "Run at least # meters without reviving";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ31] = "The husband";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ31] = "Save at least # latifas in a row";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ32] = "Special day";
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ32] = "Save at least # latifas in a row";
			this.arrayDeNomes[(int)EnumTextosConquistas.CONQ33] = "You remembered!";
			// Final English entry; after this the arrays are complete for the chosen language and
			// the getters can be called.
			this.arrayDeDescricoes[(int)EnumTextosConquistas.CONQ33] = "Save at least # latifas in a row";
		}
	}
}
