using UnityEngine;

[System.Serializable]
public class MenuConquistas : SubMenuPrincipal
{
	public Conquista[] conquistas;
	public TextosConquistas textosConquistas;

	/// <summary>
	/// The list is read again on every open, so achievements earned or synced since show up.
	/// </summary>
	public override void OnEnable()
	{
		base.OnEnable();
		conquistas = SistemaConquistas.GetConquistas();
		// Its own OnEnable loads the texts in the current language.
		if (textosConquistas) textosConquistas.OnEnable();
		else textosConquistas = (TextosConquistas) gameObject.AddComponent(typeof(TextosConquistas));
	}

	protected override void AbrirSocial()
	{
		GameCenterHelper.MostrarConquistas();
	}
}
