using UnityEngine;

/// <summary>
/// Stats sub-menu whose social action shows the leaderboards.
/// </summary>
[System.Serializable]
public class MenuStats : SubMenuPrincipal {

	public MenuStats () {
		
	}
	
	
	//SOCIAL
	protected override void AbrirSocial () {
		GameCenterHelper.MostrarPlacares ();
	}
}
