using UnityEngine;

/// <summary>
/// Stats sub-menu whose social action is overridden to do nothing.
/// </summary>
[System.Serializable]
public class MenuStats : SubMenuPrincipal {

	public MenuStats () {
		
	}
	
	
	//SOCIAL
	protected override void AbrirSocial () {
	}
}
