/*
 * Receives a language string. Only "pt" switches the options and texts to Portuguese, and the
 * object destroys itself after every call.
 */
using System;
using UnityEngine;

[Serializable]
public class IdiomaHelper : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void AlterarIdioma(string idioma)
	{
		if (idioma == "pt")
		{
			Opcoes.GetOpcoes().SetIdioma(Idioma.PORTUGUESE);
			Textos.TrocarIdioma(Opcoes.GetOpcoes().GetIdioma());
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
