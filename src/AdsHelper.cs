using UnityEngine;

/// <summary>
/// What the in-game menu asks of the ads: whether a banner is on screen.
/// </summary>
[System.Serializable]
public class AdsHelper
{
	public static bool hasBanner {
		get { return Anuncios.TemBannerDisponivel(); }
	}
}
