using System;
using UnityEngine;

[Serializable()]
public class TextosTransportes : MonoBehaviour
{
	private string[] arrayDeNomes;

	private string[] arrayDeDescricoes;

	public TextosTransportes()
	{
	}

	public virtual void Awake()
	{
		// The size 7 covers slots 0-6 as filled below. Adding a vehicle means growing both arrays
		// and both language blocks.
		this.arrayDeNomes = new string[7];
		this.arrayDeDescricoes = new string[7];
	}

	public virtual void OnEnable()
	{
		Idioma idioma = Opcoes.GetOpcoes().GetIdioma();
		// Falls back to English when no language is set, so that the arrays get filled.
		if (idioma == Idioma.NENHUM)
		{
			idioma = Idioma.ENGLISH;
		}
		this.ConsomeTextos(idioma);
	}

	public virtual string GetNome(string cod)
	{
		// Enum.Parse throws on an unknown cod, and a slot that was never filled throws at ToLower
		// instead of returning "n/a".
		string str = this.arrayDeNomes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		return str != string.Empty ? str : "n/a";
	}

	public virtual string GetDescricao(string cod)
	{
		string str = this.arrayDeDescricoes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		return str != string.Empty ? str : "n/a";
	}

	public virtual EnumTextosTransportes ConverteStringParaEnum(string txt)
	{
		return (EnumTextosTransportes)Enum.Parse(typeof(EnumTextosTransportes), txt);
	}

	/// <summary>
	/// Unlike the achievement texts, these descriptions contain no "#" placeholder, so there is no
	/// replace variant.
	/// </summary>
	public virtual void ConsomeTextos(Idioma idioma)
	{
		if (idioma == Idioma.PORTUGUESE)
		{
			this.arrayDeNomes[0] = "Camelo";
			this.arrayDeDescricoes[0] = "Um incrível Camelo com pulo duplo";
			this.arrayDeNomes[1] = "Tapete voador";
			this.arrayDeDescricoes[1] = "Um tapete encantado que pode voar";
			this.arrayDeNomes[2] = "Nuvem mágica";
			this.arrayDeDescricoes[2] = "Uma nuvem bonitinha que brilha, voa e parece uma pipoca doce";
			this.arrayDeNomes[3] = "Kibe tunado";
			this.arrayDeDescricoes[3] = "Um Kibe super tunado e motor envenenado";
			this.arrayDeNomes[4] = "Camelo blindado";
			this.arrayDeDescricoes[4] = "Um Camelo irado com armadura e que pode ser equipado";
			this.arrayDeNomes[5] = "Esfiha voadora";
			this.arrayDeDescricoes[5] = "Uma esfiha abastecida com ketchup";
			this.arrayDeNomes[6] = "Skate voador";
			this.arrayDeDescricoes[6] = "Um skate que veio do futuro";
		}
		if (idioma == Idioma.ENGLISH)
		{
			this.arrayDeNomes[0] = "Camel";
			this.arrayDeDescricoes[0] = "A camel with an amazing double jump";
			this.arrayDeNomes[1] = "Flying carpet";
			this.arrayDeDescricoes[1] = "An enchanted carpet that can fly";
			this.arrayDeNomes[2] = "Magic cloud";
			this.arrayDeDescricoes[2] = "A cute little shining cloud. It flies high and looks like a popcorn";
			this.arrayDeNomes[3] = "Tuned kibe";
			this.arrayDeDescricoes[3] = "A motorized marvelous meat food";
			this.arrayDeNomes[4] = "Armoured Camel";
			this.arrayDeDescricoes[4] = "An amazing armoured Camel that you can equip with things";
			this.arrayDeNomes[5] = "Flying esfiha";
			this.arrayDeDescricoes[5] = "A ketchup powered esfiha";
			this.arrayDeNomes[6] = "Floating board";
			this.arrayDeDescricoes[6] = "An awesome floating futuristic board";
		}
	}

	public virtual void Main()
	{
	}
}
