/*
 * Supplies localized names and descriptions for the seven transports, from the camel to the
 * floating board. Awake allocates two parallel 7-slot arrays. OnEnable resolves the language from
 * Opcoes, using ENGLISH for NENHUM, and ConsomeTextos fills both arrays. GetNome and GetDescricao
 * parse a code string into EnumTextosTransportes and use its integer value as the index. They
 * return the lowercased text, or "n/a" if it is empty.
 */
using System;
using UnityEngine;

[Serializable()]
public class TextosTransportes : MonoBehaviour
{
	/// <summary>
	/// Transport names, slot for slot with arrayDeDescricoes.
	/// </summary>
	private string[] arrayDeNomes;

	private string[] arrayDeDescricoes;

	public virtual void Awake()
	{
		// Seven slots match the seven codes written per language; a code whose value is 7 or more
		// throws IndexOutOfRangeException.
		this.arrayDeNomes = new string[7];
		this.arrayDeDescricoes = new string[7];
	}

	public virtual void OnEnable()
	{
		Idioma idioma = Opcoes.GetOpcoes().GetIdioma();
		// NENHUM is matched by neither branch of ConsomeTextos, so English is used to have the
		// arrays filled.
		if (idioma == Idioma.NENHUM)
		{
			idioma = Idioma.ENGLISH;
		}
		this.ConsomeTextos(idioma);
	}

	public virtual string GetNome(string cod)
	{
		string str = this.arrayDeNomes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		return str != string.Empty ? str : "n/a";
	}

	public virtual string GetDescricao(string cod)
	{
		// For example, "ESFIHA" gives "a ketchup powered esfiha" in English; these descriptions
		// carry no '#', so there is no replace variant here.
		string str = this.arrayDeDescricoes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		return str != string.Empty ? str : "n/a";
	}

	public virtual EnumTextosTransportes ConverteStringParaEnum(string txt)
	{
		// Parsing is by member name and case-sensitive, so "camelo" throws ArgumentException while
		// "CAMELO" works.
		return (EnumTextosTransportes)Enum.Parse(typeof(EnumTextosTransportes), txt);
	}

	public virtual void ConsomeTextos(Idioma idioma)
	{
		// Both branches assign all seven entries, so reloading in another language replaces every
		// text.
		if (idioma == Idioma.PORTUGUESE)
		{
			this.arrayDeNomes[(int)EnumTextosTransportes.CAMELO] = "Camelo";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.CAMELO] = "Um incrível Camelo com pulo duplo";
			this.arrayDeNomes[(int)EnumTextosTransportes.TAPETE_VOADOR] = "Tapete voador";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.TAPETE_VOADOR] = "Um tapete encantado que pode voar";
			this.arrayDeNomes[(int)EnumTextosTransportes.NUVEM] = "Nuvem mágica";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.NUVEM] = "Uma nuvem bonitinha que brilha, voa e parece uma pipoca doce";
			this.arrayDeNomes[(int)EnumTextosTransportes.KIBE_TUNADO] = "Kibe tunado";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.KIBE_TUNADO] = "Um Kibe super tunado e motor envenenado";
			this.arrayDeNomes[(int)EnumTextosTransportes.CAMELO_BLINDADO] = "Camelo blindado";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.CAMELO_BLINDADO] = "Um Camelo irado com armadura e que pode ser equipado";
			this.arrayDeNomes[(int)EnumTextosTransportes.ESFIHA] = "Esfiha voadora";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.ESFIHA] = "Uma esfiha abastecida com ketchup";
			this.arrayDeNomes[(int)EnumTextosTransportes.SKATE_VOADOR] = "Skate voador";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.SKATE_VOADOR] = "Um skate que veio do futuro";
		}
		// Same slots as the Portuguese block; a transport added to one list needs a matching entry
		// here.
		if (idioma == Idioma.ENGLISH)
		{
			this.arrayDeNomes[(int)EnumTextosTransportes.CAMELO] = "Camel";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.CAMELO] = "A camel with an amazing double jump";
			this.arrayDeNomes[(int)EnumTextosTransportes.TAPETE_VOADOR] = "Flying carpet";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.TAPETE_VOADOR] = "An enchanted carpet that can fly";
			this.arrayDeNomes[(int)EnumTextosTransportes.NUVEM] = "Magic cloud";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.NUVEM] = "A cute little shining cloud. It flies high and looks like a popcorn";
			this.arrayDeNomes[(int)EnumTextosTransportes.KIBE_TUNADO] = "Tuned kibe";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.KIBE_TUNADO] = "A motorized marvelous meat food";
			this.arrayDeNomes[(int)EnumTextosTransportes.CAMELO_BLINDADO] = "Armoured Camel";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.CAMELO_BLINDADO] = "An amazing armoured Camel that you can equip with things";
			this.arrayDeNomes[(int)EnumTextosTransportes.ESFIHA] = "Flying esfiha";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.ESFIHA] = "A ketchup powered esfiha";
			this.arrayDeNomes[(int)EnumTextosTransportes.SKATE_VOADOR] = "Floating board";
			this.arrayDeDescricoes[(int)EnumTextosTransportes.SKATE_VOADOR] = "An awesome floating futuristic board";
		}
	}
}
