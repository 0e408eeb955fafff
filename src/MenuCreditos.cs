/*
 * Holds the credits' fixed header, names, roles and footer strings, and fetches the Textos
 * instance once the base menu's Awake has run.
 */
using UnityEngine;

/// <summary>
/// The credits' contents; GUIMenuCreditos draws them.
/// </summary>
[System.Serializable]
public class MenuCreditos : SubMenuPrincipal
{
	protected Textos textos;
	protected string cabecalho = "Um jogo do estúdio";
	/// <summary>
	/// nomes and funcoes pair up by position, three entries each.
	/// </summary>
	protected string[] nomes = new string[] { "Equipe de Arte", "Equipe de Programação", "Equipe de Som" };
	protected string[] funcoes = new string[] { "Arte e animação", "Programação", "Música e efeitos" };
	protected string rodape = "Obrigado por jogar!";

	public override void Awake()
	{
		base.Awake();
		textos = Textos.GetInstance();
	}
}
