using UnityEngine;

/// <summary>
/// Stats sub-menu whose social action shows the leaderboards.
/// </summary>
[System.Serializable]
public class MenuStats : SubMenuPrincipal {
	
	//SOCIAL
	protected override void AbrirSocial () {
		GameCenterHelper.MostrarPlacares ();
	}
}
