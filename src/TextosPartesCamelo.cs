/*
 * Supplies localized display names for the camel's equipment codes: specials EC000 to EC004,
 * weapons AC000 to AC004 and armors ARC000 to ARC009. Awake allocates a 20-slot name array.
 * OnEnable picks the language from Opcoes, using ENGLISH when it is NENHUM, and ConsomeTextos
 * fills every slot. GetNome parses a code string into CodigosPartes and indexes the array with its
 * integer value. It returns the lowercased name, or "n/a" when that name is empty.
 */
using System;
using UnityEngine;

[Serializable()]
public class TextosPartesCamelo : MonoBehaviour
{
	/// <summary>
	/// Names indexed by the integer value of CodigosPartes; the 20 codes filled below must all have
	/// values under 20.
	/// </summary>
	private string[] arrayDeNomes;

	public virtual void Awake()
	{
		// Sized to the 20 codes written in ConsomeTextos (5 EC, 5 AC, 10 ARC); a code with a
		// larger value throws IndexOutOfRangeException.
		this.arrayDeNomes = new string[20];
	}

	public virtual void OnEnable()
	{
		Idioma idioma = Opcoes.GetOpcoes().GetIdioma();
		if (idioma == Idioma.NENHUM)
		{
			idioma = Idioma.ENGLISH;
		}
		this.ConsomeTextos(idioma);
	}

	/// <summary>
	/// For example, "AC003" gives "laser rifle" in English; an unknown name makes Enum.Parse throw
	/// ArgumentException.
	/// </summary>
	public virtual string GetNome(string cod)
	{
		string str = this.arrayDeNomes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		return str != string.Empty ? str : "n/a";
	}

	public virtual CodigosPartes ConverteStringParaEnum(string txt)
	{
		return (CodigosPartes)Enum.Parse(typeof(CodigosPartes), txt);
	}

	public virtual void ConsomeTextos(Idioma idioma)
	{
		// Each branch writes all 20 slots; a language other than PORTUGUESE or ENGLISH leaves the
		// array unchanged.
		if (idioma == Idioma.PORTUGUESE)
		{
			this.arrayDeNomes[(int)CodigosPartes.EC000] = "Sem especial";
			this.arrayDeNomes[(int)CodigosPartes.EC001] = "Atrair moedas";
			this.arrayDeNomes[(int)CodigosPartes.EC002] = "Regeneração lenta";
			this.arrayDeNomes[(int)CodigosPartes.EC003] = "Regeneração média";
			this.arrayDeNomes[(int)CodigosPartes.EC004] = "Regeneração rápida";
			this.arrayDeNomes[(int)CodigosPartes.AC000] = "Sem arma";
			this.arrayDeNomes[(int)CodigosPartes.AC001] = "Escopeta";
			this.arrayDeNomes[(int)CodigosPartes.AC002] = "Mini gun";
			this.arrayDeNomes[(int)CodigosPartes.AC003] = "Fúzil laser";
			this.arrayDeNomes[(int)CodigosPartes.AC004] = "Arma espacial";
			this.arrayDeNomes[(int)CodigosPartes.ARC000] = "Armadura padrão";
			this.arrayDeNomes[(int)CodigosPartes.ARC001] = "Armadura de Pedra";
			this.arrayDeNomes[(int)CodigosPartes.ARC002] = "Armadura de Prata";
			this.arrayDeNomes[(int)CodigosPartes.ARC003] = "Armadura de Ouro";
			this.arrayDeNomes[(int)CodigosPartes.ARC004] = "Armadura de Diamante";
			this.arrayDeNomes[(int)CodigosPartes.ARC005] = "Armadura de Bronze";
			this.arrayDeNomes[(int)CodigosPartes.ARC006] = "Armadura de Adamantium";
			this.arrayDeNomes[(int)CodigosPartes.ARC007] = "Armadura de Madeira";
			this.arrayDeNomes[(int)CodigosPartes.ARC008] = "Armadura de Camuflada";
			this.arrayDeNomes[(int)CodigosPartes.ARC009] = "Armadura da Lua";
		}
		if (idioma == Idioma.ENGLISH)
		{
			this.arrayDeNomes[(int)CodigosPartes.EC000] = "No special";
			this.arrayDeNomes[(int)CodigosPartes.EC001] = "Attract coins";
			this.arrayDeNomes[(int)CodigosPartes.EC002] = "Slow regeneration";
			this.arrayDeNomes[(int)CodigosPartes.EC003] = "Medium regeneration";
			this.arrayDeNomes[(int)CodigosPartes.EC004] = "Fast regeneration";
			this.arrayDeNomes[(int)CodigosPartes.AC000] = "No weapon";
			this.arrayDeNomes[(int)CodigosPartes.AC001] = "Shotgun";
			// "Mini gun" is the same text in both languages, so GetNome returns "mini gun" for
			// AC002 either way.
			this.arrayDeNomes[(int)CodigosPartes.AC002] = "Mini gun";
			this.arrayDeNomes[(int)CodigosPartes.AC003] = "Laser rifle";
			this.arrayDeNomes[(int)CodigosPartes.AC004] = "Space gun";
			this.arrayDeNomes[(int)CodigosPartes.ARC000] = "Default armor";
			this.arrayDeNomes[(int)CodigosPartes.ARC001] = "Stone armor";
			this.arrayDeNomes[(int)CodigosPartes.ARC002] = "Silver armor";
			this.arrayDeNomes[(int)CodigosPartes.ARC003] = "Golden armor";
			this.arrayDeNomes[(int)CodigosPartes.ARC004] = "Diamond armor";
			this.arrayDeNomes[(int)CodigosPartes.ARC005] = "Bronze armor";
			this.arrayDeNomes[(int)CodigosPartes.ARC006] = "Adamantium armor";
			this.arrayDeNomes[(int)CodigosPartes.ARC007] = "Wooden armor";
			this.arrayDeNomes[(int)CodigosPartes.ARC008] = "Camouflaged armor";
			this.arrayDeNomes[(int)CodigosPartes.ARC009] = "Moon armor";
		}
	}
}
