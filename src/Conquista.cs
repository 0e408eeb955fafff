/*
 * Holds an achievement's display data, reward and flags for earned and hidden. The social-code
 * setter stores nothing, and the getter returns null.
 */
using System;
using UnityEngine;

[Serializable]
public class Conquista
{
	public string codigo;

	public string nome;

	public string descricao;

	public UnityEngine.Texture2D img;

	public int valor;

	public bool conquistada;

	public string tipo;

	public int premio;

	public bool escondida;

	private string codigoGooglePlay;

	private string codigoGameCenter;

	public virtual void SetCodigoSocial(string cs)
	{
	}

	public virtual string GetCodigoSocial()
	{
		return null;
	}
}
