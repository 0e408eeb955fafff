/*
 * Stores the player's camel: its level and experience, the bought part codes of each kind, and the
 * equipped weapon, armour and special. Equipped parts are components found by code among the
 * prefabs in the PartesCamelo resources folder. GetPadrao and SetCameloBlindado replace the one
 * shared instance. SetCameloBlindado also lifts low experience up to the level's threshold. A
 * separate counter holds the run distance, which is read and reset.
 */
using System;
using UnityEngine;

[Serializable]
public class CameloBlindado
{
	private int nivel;

	private int experiencia;

	/// <summary>
	/// Bought codes are appended with no separator, so a later purchase puts its code directly
	/// after AC000.
	/// </summary>
	private string armasCompradas;

	private string armadurasCompradas;

	private string especiaisComprados;

	private ArmaCamelo arma;

	private ArmaduraCamelo armadura;

	private EspecialCamelo especial;

	[NonSerialized]
	private static CameloBlindado cameloBlindado;

	private int distanciaCorrida;

	/// <summary>
	/// Argument order differs from the fields: armours come before weapons, in the bought codes and
	/// in the equipped ones.
	/// </summary>
	public CameloBlindado(string _armadurasCompradas, string _armasCompradas, string _especiaisComprados, string _codArmadura, string _codArma, string _codEspecial, int _nivel, int _experiencia)
	{
		armadurasCompradas = _armadurasCompradas;
		armasCompradas = _armasCompradas;
		especiaisComprados = _especiaisComprados;
		nivel = _nivel;
		experiencia = _experiencia;
		DefinePartes(_codArma, _codArmadura, _codEspecial);
	}

	public virtual void SetDistanciaCorrida(int _d)
	{
		distanciaCorrida = _d;
	}

	/// <summary>
	/// This reads and resets in one call, so a second call right after returns 0.
	/// </summary>
	public virtual int GetDistanciaCorridaEZerar()
	{
		int _ret = distanciaCorrida;
		distanciaCorrida = 0;
		return _ret;
	}

	public virtual int GetDistanciaCorrida()
	{
		return distanciaCorrida;
	}

	public virtual void ZerarDistanciaCorrida()
	{
		distanciaCorrida = 0;
	}

	public static CameloBlindado GetCameloBlindado()
	{
		return cameloBlindado;
	}

	public static CameloBlindado GetPadrao()
	{
		// For each kind, the bought list and the equipped part start with the same code, at level
		// 1 with 0 experience. The result also becomes the shared instance.
		cameloBlindado = new CameloBlindado("ARC000", "AC000", "EC000", "ARC000", "AC000", "EC000", 1, 0);
		return cameloBlindado;
	}

	public static void SetCameloBlindado(CameloBlindado _cb)
	{
		cameloBlindado = _cb;
		// If level 2 needs 100 and the camel has 40, 60 is added, leaving 100. Experience at or
		// above the threshold is left alone, and the level never changes here.
		if (cameloBlindado.GetExperiencia() < ExperienciaCamelo.GetExperienciaNecessaria(cameloBlindado.GetNivel()))
		{
			int faltaPraProxNivel = ExperienciaCamelo.GetExperienciaNecessaria(cameloBlindado.GetNivel()) - cameloBlindado.GetExperiencia();
			cameloBlindado.AddExperiencia(faltaPraProxNivel);
		}
	}

	public virtual void RecarregarPartes()
	{
		// All three parts must already be set. The codes are read from them and looked up again in
		// freshly loaded prefabs.
		DefinePartes(arma.cod, armadura.cod, especial.cod);
	}

	private void DefinePartes(string _codArma, string _codArmadura, string _codEspecial)
	{
		// Loads every asset in the folder on each call. A code with no matching prefab leaves that
		// slot as it was, which is null during construction.
		UnityEngine.Object[] _go = UnityEngine.Resources.LoadAll("PartesCamelo");
		foreach (UnityEngine.Object _parte in _go)
		{
			// Each GameObject here must carry a ParteCamelo, because _pc.cod is read without a
			// null check.
			if (_parte.GetType() != typeof(GameObject))
				continue;
			GameObject _goParte = _parte as GameObject;
			ParteCamelo _pc = (ParteCamelo)_goParte.GetComponent(typeof(ParteCamelo));
			// The continue statements let one prefab fill at most one slot, checked in the order
			// weapon, armour, special. If the cod matches but the type differs, the as cast stores
			// null.
			if (_codArma == _pc.cod)
			{
				arma = _pc as ArmaCamelo;
				continue;
			}
			
			if (_codArmadura == _pc.cod)
			{
				armadura = _pc as ArmaduraCamelo;
				continue;
			}
			
			if (_codEspecial == _pc.cod)
			{
				especial = _pc as EspecialCamelo;
			}
		}
	}

	public virtual void SetParteCamelo(ParteCamelo _parte)
	{
		// The check compares exact types, so a subclass of one of the three types matches no
		// branch and is ignored.
		System.Type _tp = _parte.GetType();
		if (_tp == typeof(ArmaCamelo))
		{
			arma = _parte as ArmaCamelo;
		}
		else if (_tp == typeof(ArmaduraCamelo))
		{
			armadura = _parte as ArmaduraCamelo;
		}
		else if (_tp == typeof(EspecialCamelo))
		{
			especial = _parte as EspecialCamelo;
		}
	}

	public virtual void AddParteComprada(ParteCamelo _parte)
	{
		System.Type _tp = _parte.GetType();
		if (_tp == typeof(ArmaCamelo))
		{
			// There is no duplicate check, so buying the same part twice appends its code twice.
			armasCompradas += _parte.cod;
		}
		else if (_tp == typeof(ArmaduraCamelo))
		{
			armadurasCompradas += _parte.cod;
		}
		else if (_tp == typeof(EspecialCamelo))
		{
			especiaisComprados += _parte.cod;
		}
	}

	public virtual string GetPartesCompradas(TipoDeParteCamelo _tipo)
	{
		string _s = null;
		// A type outside the three handled values returns null.
		if (_tipo == TipoDeParteCamelo.ARMA)
		{
			_s = armasCompradas;
		}
		else if (_tipo == TipoDeParteCamelo.ARMADURA)
		{
			_s = armadurasCompradas;
		}
		else if (_tipo == TipoDeParteCamelo.ESPECIAL)
		{
			_s = especiaisComprados;
		}

		return _s;
	}

	public virtual string GetParteCod(TipoDeParteCamelo _tipo)
	{
		// An unhandled type gives null. A handled type throws if that part was never resolved.
		string _s = null;
		if (_tipo == TipoDeParteCamelo.ARMA)
		{
			_s = arma.cod;
		}
		else if (_tipo == TipoDeParteCamelo.ARMADURA)
		{
			_s = armadura.cod;
		}
		else if (_tipo == TipoDeParteCamelo.ESPECIAL)
		{
			_s = especial.cod;
		}

		return _s;
	}

	public virtual GameObject GetPartePrefab(TipoDeParteCamelo _tipo)
	{
		GameObject _g = null;
		if (_tipo == TipoDeParteCamelo.ARMA)
		{
			// This returns the prefab loaded from Resources that holds the equipped component.
			_g = arma.gameObject;
		}
		else if (_tipo == TipoDeParteCamelo.ARMADURA)
		{
			_g = armadura.gameObject;
		}
		else if (_tipo == TipoDeParteCamelo.ESPECIAL)
		{
			_g = especial.gameObject;
		}

		return _g;
	}

	public virtual int GetNivel()
	{
		return nivel;
	}

	public virtual int GetExperiencia()
	{
		return experiencia;
	}

	public virtual void AddExperiencia(int vl)
	{
		// Adding experience never raises the level. SubirNivel is a separate call.
		experiencia += vl;
	}

	public virtual void SubirNivel()
	{
		nivel++;
	}
}
