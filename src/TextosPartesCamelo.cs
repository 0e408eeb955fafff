using System;
using UnityEngine;

[Serializable()]
public class TextosPartesCamelo : MonoBehaviour
{
	private string[] arrayDeNomes;

	public TextosPartesCamelo()
	{
	}

	public virtual void Awake()
	{
		// The size 20 matches the highest slot written in ConsomeTextos (19) plus one. A
		// CodigosPartes value of 20 or more would go out of range.
		this.arrayDeNomes = new string[20];
	}

	public virtual void OnEnable()
	{
		Idioma idioma = Opcoes.GetOpcoes().GetIdioma();
		// Falls back to English when no language is set, so that the names get filled.
		if (idioma == Idioma.NENHUM)
		{
			idioma = Idioma.ENGLISH;
		}
		this.ConsomeTextos(idioma);
	}

	public virtual string GetNome(string cod)
	{
		// A slot that was never filled throws NullReferenceException at ToLower. Only an empty
		// string yields "n/a".
		string str = this.arrayDeNomes[(int)this.ConverteStringParaEnum(cod)].ToLower();
		return str != string.Empty ? str : "n/a";
	}

	public virtual CodigosPartes ConverteStringParaEnum(string txt)
	{
		return (CodigosPartes)Enum.Parse(typeof(CodigosPartes), txt);
	}

	/// <summary>
	/// Slots 0-4 hold specials, 5-9 weapons and 10-19 armors. Languages other than PORTUGUESE and
	/// ENGLISH write nothing.
	/// </summary>
	public virtual void ConsomeTextos(Idioma idioma)
	{
		if (idioma == Idioma.PORTUGUESE)
		{
			this.arrayDeNomes[0] = "Sem especial";
			this.arrayDeNomes[1] = "Atrair moedas";
			this.arrayDeNomes[2] = "Regeneração lenta";
			this.arrayDeNomes[3] = "Regeneração média";
			this.arrayDeNomes[4] = "Regeneração rápida";
			this.arrayDeNomes[5] = "Sem arma";
			this.arrayDeNomes[6] = "Escopeta";
			this.arrayDeNomes[7] = "Mini gun";
			this.arrayDeNomes[8] = "Fúzil laser";
			this.arrayDeNomes[9] = "Arma espacial";
			this.arrayDeNomes[10] = "Armadura padrão";
			this.arrayDeNomes[11] = "Armadura de Pedra";
			this.arrayDeNomes[12] = "Armadura de Prata";
			this.arrayDeNomes[13] = "Armadura de Ouro";
			this.arrayDeNomes[14] = "Armadura de Diamante";
			this.arrayDeNomes[15] = "Armadura de Bronze";
			this.arrayDeNomes[16] = "Armadura de Adamantium";
			this.arrayDeNomes[17] = "Armadura de Madeira";
			this.arrayDeNomes[18] = "Armadura de Camuflada";
			this.arrayDeNomes[19] = "Armadura da Lua";
		}
		if (idioma == Idioma.ENGLISH)
		{
			this.arrayDeNomes[0] = "No special";
			this.arrayDeNomes[1] = "Attract coins";
			this.arrayDeNomes[2] = "Slow regeneration";
			this.arrayDeNomes[3] = "Medium regeneration";
			this.arrayDeNomes[4] = "Fast regeneration";
			this.arrayDeNomes[5] = "No weapon";
			this.arrayDeNomes[6] = "Shotgun";
			this.arrayDeNomes[7] = "Mini gun";
			this.arrayDeNomes[8] = "Laser rifle";
			this.arrayDeNomes[9] = "Space gun";
			this.arrayDeNomes[10] = "Default armor";
			this.arrayDeNomes[11] = "Stone armor";
			this.arrayDeNomes[12] = "Silver armor";
			this.arrayDeNomes[13] = "Golden armor";
			this.arrayDeNomes[14] = "Diamond armor";
			this.arrayDeNomes[15] = "Bronze armor";
			this.arrayDeNomes[16] = "Adamantium armor";
			this.arrayDeNomes[17] = "Wooden armor";
			this.arrayDeNomes[18] = "Camouflaged armor";
			this.arrayDeNomes[19] = "Moon armor";
		}
	}

	public virtual void Main()
	{
	}
}
