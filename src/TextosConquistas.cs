using System;
using UnityEngine;

[Serializable()]
public class TextosConquistas : MonoBehaviour
{
	private string[] arrayDeNomes;

	private string[] arrayDeDescricoes;

	public TextosConquistas()
	{
	}

	public virtual void Awake()
	{
		// The size 34 matches the highest index filled in ConsomeTextos (33) plus one. If an enum
		// member gets a value of 34 or more, the getters throw IndexOutOfRangeException.
		this.arrayDeNomes = new string[34];
		this.arrayDeDescricoes = new string[34];
	}

	/// <summary>
	/// The texts are loaded on every enable, so a language change made while this object was
	/// disabled shows up when it is enabled again. Awake runs before the first OnEnable, so the
	/// arrays already exist at this point.
	/// </summary>
	public virtual void OnEnable()
	{
		Idioma idioma = Opcoes.GetOpcoes().GetIdioma();
		// When no language is chosen, English is used. Without this fallback, neither branch in
		// ConsomeTextos would match and every slot would stay null.
		if (idioma == Idioma.NENHUM)
		{
			idioma = Idioma.ENGLISH;
		}
		this.ConsomeTextos(idioma);
	}

	public virtual string GetNome(string cod)
	{
		// The text is lowercased for display. A slot that was never filled is null and throws
		// NullReferenceException here, so the "n/a" fallback only covers slots set to an empty
		// string.
		string str = this.arrayDeNomes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		return str != string.Empty ? str : "n/a";
	}

	public virtual string GetDescricao(string cod)
	{
		string str = this.arrayDeDescricoes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		return str != string.Empty ? str : "n/a";
	}

	/// <summary>
	/// Every "#" in the description is replaced by n inside a yellow rich-text color tag. For
	/// example, with n = 500, "collect more than # coins in a match" becomes "collect more than
	/// &lt;color='yellow'&gt;500&lt;/color&gt; coins in a match".
	/// </summary>
	public virtual string GetDescricaoReplace(string cod, int n)
	{
		// The text is lowercased before the replace so the markup that gets inserted keeps its own
		// case.
		string str = this.arrayDeDescricoes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		str = str.Replace("#", string.Concat("<color='yellow'>", n, "</color>"));
		return str != string.Empty ? str : "n/a";
	}

	/// <summary>
	/// Enum.Parse is case-sensitive and throws ArgumentException when cod matches no member name.
	/// It also accepts a numeric string such as "5", which is then used directly as the index.
	/// </summary>
	public virtual EnumTextosConquistas ConverteStringParaEnum(string txt)
	{
		return (EnumTextosConquistas)Enum.Parse(typeof(EnumTextosConquistas), txt);
	}

	/// <summary>
	/// Only PORTUGUESE and ENGLISH fill the arrays. Any other Idioma value leaves the previous
	/// texts in place, or nulls before the first load.
	/// </summary>
	public virtual void ConsomeTextos(Idioma idioma)
	{
		if (idioma == Idioma.PORTUGUESE)
		{
			this.arrayDeNomes[0] = "Catador";
			this.arrayDeDescricoes[0] = "Coletar mais de # moedas na partida";
			this.arrayDeNomes[1] = "Achado não é roubado";
			this.arrayDeDescricoes[1] = "Coletar mais de # moedas na partida";
			this.arrayDeNomes[2] = "Cara de sorte";
			this.arrayDeDescricoes[2] = "Coletar mais de # moedas na partida";
			this.arrayDeNomes[3] = "Jovem colecionador";
			this.arrayDeDescricoes[3] = "Coletar mais de # moedas em toda carreira";
			this.arrayDeNomes[4] = "Garimpeiro";
			this.arrayDeDescricoes[4] = "Coletar mais de # moedas em toda carreira";
			this.arrayDeNomes[5] = "Caçador de tesouros";
			this.arrayDeDescricoes[5] = "Coletar mais de # moedas em toda carreira";
			this.arrayDeNomes[6] = "Um novo herói";
			this.arrayDeDescricoes[6] = "Salvar pelo menos # latifa na partida";
			this.arrayDeNomes[7] = "Em busca dos amores";
			this.arrayDeDescricoes[7] = "Salvar pelo menos # latifas na partida";
			this.arrayDeNomes[8] = "O apaixonado";
			this.arrayDeDescricoes[8] = "Salvar pelo menos # latifas na partida";
			this.arrayDeNomes[9] = "Fiel a todas";
			this.arrayDeDescricoes[9] = "Salvar todas as # latifas na partida";
			this.arrayDeNomes[10] = "Corridinha";
			this.arrayDeDescricoes[10] = "Correr mais de # metros na partida";
			this.arrayDeNomes[11] = "Praticando";
			this.arrayDeDescricoes[11] = "Correr mais de # metros na partida";
			this.arrayDeNomes[12] = "Atleta";
			this.arrayDeDescricoes[12] = "Correr mais de # metros na partida";
			this.arrayDeNomes[13] = "Infante";
			this.arrayDeDescricoes[13] = "Correr mais de # metros na partida";
			this.arrayDeNomes[14] = "Vá em frente jovem";
			this.arrayDeDescricoes[14] = "Correr mais de # metros na carreira";
			this.arrayDeNomes[15] = "Parece talentoso";
			this.arrayDeDescricoes[15] = "Correr mais de # metros na carreira";
			this.arrayDeNomes[16] = "Mussoumaratonista";
			this.arrayDeDescricoes[16] = "Correr mais de # metros na carreira";
			this.arrayDeNomes[17] = "Volta ao mundo";
			this.arrayDeDescricoes[17] = "Correr mais de # metros na carreira";
			this.arrayDeNomes[18] = "Muitos pontos";
			this.arrayDeDescricoes[18] = "Faça pelo menos # pontos em toda sua carreira";
			this.arrayDeNomes[19] = "Ascensão dazarábia";
			this.arrayDeDescricoes[19] = "Faça pelo menos # pontos em toda sua carreira";
			this.arrayDeNomes[20] = "Muitos zeros a vista";
			this.arrayDeDescricoes[20] = "Faça pelo menos # pontos em toda sua carreira";
			this.arrayDeNomes[21] = "Quem bate meu recorde?";
			this.arrayDeDescricoes[21] = "Faca pelo menos # pontos em toda sua carreira";
			this.arrayDeNomes[22] = "Amo pedras verdes";
			this.arrayDeDescricoes[22] = "Colete mais de # esmeraldas na carreira";
			this.arrayDeNomes[23] = "São pedras bonitas";
			this.arrayDeDescricoes[23] = "Colete mais de # esmeraldas na carreira";
			this.arrayDeNomes[24] = "Quero todas do mundo";
			this.arrayDeDescricoes[24] = "Colete mais de # esmeraldas na carreira";
			this.arrayDeNomes[25] = "Jóia Rara";
			this.arrayDeDescricoes[25] = "Colete pelo menos # esmeraldas na partida";
			this.arrayDeNomes[26] = "Estou com sorte";
			this.arrayDeDescricoes[26] = "Colete pelo menos # esmeraldas na partida";
			this.arrayDeNomes[27] = "Brilha mais que a Lua";
			this.arrayDeDescricoes[27] = "Colete pelo menos # esmeraldas na partida";
			this.arrayDeNomes[28] = "Nem ouro nem prata";
			this.arrayDeDescricoes[28] = "Corra pelo menos # metros sem reviver";
			this.arrayDeNomes[29] = "Carcacinha";
			this.arrayDeDescricoes[29] = "Corra pelo menos # metros sem reviver";
			this.arrayDeNomes[30] = "Deus da corrida";
			this.arrayDeDescricoes[30] = "Corra pelo menos # metros sem reviver";
			this.arrayDeNomes[31] = "Marido atencioso";
			this.arrayDeDescricoes[31] = "Salve ao menos # Latifas seguidas";
			this.arrayDeNomes[32] = "Hoje é um dia especial";
			this.arrayDeDescricoes[32] = "Salve ao menos # Latifas seguidas";
			this.arrayDeNomes[33] = "Você se lembrou!";
			this.arrayDeDescricoes[33] = "Salve ao menos # Latifas seguidas";
		}
		if (idioma == Idioma.ENGLISH)
		{
			this.arrayDeNomes[0] = "Collector";
			this.arrayDeDescricoes[0] = "Collect more than # coins in a match";
			this.arrayDeNomes[1] = "Not stolen";
			this.arrayDeDescricoes[1] = "Collect more than # coins in a match";
			this.arrayDeNomes[2] = "Lucky guy";
			this.arrayDeDescricoes[2] = "Collect more than # coins in a match";
			this.arrayDeNomes[3] = "Young collector";
			this.arrayDeDescricoes[3] = "Collect more than # coins in your career";
			this.arrayDeNomes[4] = "Prospector";
			this.arrayDeDescricoes[4] = "Collect more than # coins in your career";
			this.arrayDeNomes[5] = "Treasure Hunter";
			this.arrayDeDescricoes[5] = "Collect more than # coins in your career";
			this.arrayDeNomes[6] = "The new hero";
			this.arrayDeDescricoes[6] = "Save at least # latifas in a match";
			this.arrayDeNomes[7] = "For the loved ones";
			this.arrayDeDescricoes[7] = "Save at least # latifas in a match";
			this.arrayDeNomes[8] = "The passionate";
			this.arrayDeDescricoes[8] = "Save at least # latifas in a match";
			this.arrayDeNomes[9] = "Faithful to all";
			this.arrayDeDescricoes[9] = "Save all the # latifas in a match";
			this.arrayDeNomes[10] = "Just a run";
			this.arrayDeDescricoes[10] = "Run more than # meters in a match";
			this.arrayDeNomes[11] = "Practicing";
			this.arrayDeDescricoes[11] = "Run more than # meters in a match";
			this.arrayDeNomes[12] = "Athlete";
			this.arrayDeDescricoes[12] = "Run more than # meters in a match";
			this.arrayDeNomes[13] = "Footman";
			this.arrayDeDescricoes[13] = "Run more than # meters in a match";
			this.arrayDeNomes[14] = "Go ahead";
			this.arrayDeDescricoes[14] = "Run more than # meters in your career";
			this.arrayDeNomes[15] = "Looks talented";
			this.arrayDeDescricoes[15] = "Run more than # meters in your career";
			this.arrayDeNomes[16] = "Mussoumarathoner";
			this.arrayDeDescricoes[16] = "Run more than # meters in your career";
			this.arrayDeNomes[17] = "Around the world";
			this.arrayDeDescricoes[17] = "Run more than # meters in your career";
			this.arrayDeNomes[18] = "Too many points";
			this.arrayDeDescricoes[18] = "Score at least # points in your career";
			this.arrayDeNomes[19] = "Dazarábia's ascension";
			this.arrayDeDescricoes[19] = "Score at least # points in your career";
			this.arrayDeNomes[20] = "A lot of zeros";
			this.arrayDeDescricoes[20] = "Score at least # points in your career";
			this.arrayDeNomes[21] = "Who beats me?";
			this.arrayDeDescricoes[21] = "Score at least # points in your career";
			this.arrayDeNomes[22] = "I love green rocks";
			this.arrayDeDescricoes[22] = "Collect more than # emeralds in your career";
			this.arrayDeNomes[23] = "Beautiful rocks";
			this.arrayDeDescricoes[23] = "Collect more than # emeralds in your career";
			this.arrayDeNomes[24] = "I want all";
			this.arrayDeDescricoes[24] = "Collect more than # emeralds in your career";
			this.arrayDeNomes[25] = "My precious";
			this.arrayDeDescricoes[25] = "Collect at least # emeralds in a match";
			this.arrayDeNomes[26] = "I'm Feeling Lucky";
			this.arrayDeDescricoes[26] = "Collect at least # emeralds in a match";
			this.arrayDeNomes[27] = "Brighter than the moon";
			this.arrayDeDescricoes[27] = "Collect at least # emeralds in a match";
			this.arrayDeNomes[28] = "Gold or silver?";
			this.arrayDeDescricoes[28] = "Run at least # meters without reviving";
			this.arrayDeNomes[29] = "Outgrowing";
			this.arrayDeDescricoes[29] = "Run at least # meters without reviving";
			this.arrayDeNomes[30] = "Running god";
			this.arrayDeDescricoes[30] = "Run at least # meters without reviving";
			this.arrayDeNomes[31] = "The husband";
			this.arrayDeDescricoes[31] = "Save at least # latifas in a row";
			this.arrayDeNomes[32] = "Special day";
			this.arrayDeDescricoes[32] = "Save at least # latifas in a row";
			this.arrayDeNomes[33] = "You remembered!";
			this.arrayDeDescricoes[33] = "Save at least # latifas in a row";
		}
	}

	public virtual void Main()
	{
	}
}
