/*
 * Keeps banner state in static fields so that the static calls can read what the instance
 * callbacks set. TemBanner marks a banner as available, and FechouBanner and DeuErro clear it. The
 * reserve-banner callbacks toggle a separate flag. Awake registers the instance that MostrarBanner
 * falls back on when no banner is ready.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Anuncios : MonoBehaviour
{
	[NonSerialized]
	private static bool temBanner;

	[NonSerialized]
	private static bool removeuAds;

	[NonSerialized]
	private static Anuncios anunciosHelper;

	[NonSerialized]
	private static bool bannerReserva;

	public static void SetRemoveuAds(bool vl)
	{
		removeuAds = vl;
	}

	public static bool TemBannerDisponivel()
	{
		return temBanner;
	}

	public static bool TemHelper()
	{
		return anunciosHelper != null;
	}

	public virtual void Awake()
	{
		anunciosHelper = this;
	}

	public virtual void Start()
	{
		if (GameInfo.GetTipoAndroid() != TipoAndroid.OUYA)
		{
			UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		}
		else
		{
			// Awake has already run by this point, so the helper reference was stored before this
			// destroy.
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}

		if (removeuAds)
		{
		}
	}

	public static void SolicitarBanner()
	{
		if (removeuAds)
			return;
		bannerReserva = false;
	}

	public static bool MostrarBanner()
	{
		bool mostrou;

		if (removeuAds)
		{
			mostrou = false;
		}
		else if (TemBannerDisponivel())
		{
			mostrou = true;
		}
		else
		{
			// An instance must have run Awake first: with none, anunciosHelper is null and this
			// call throws.
			anunciosHelper.TentarOutraRede();
			mostrou = false;
		}
		return mostrou;
	}

	public static void OcultarBanner()
	{
	}

	public virtual void TentarOutraRede()
	{
	}

	public virtual void TemBanner(string msg)
	{
		temBanner = true;
	}

	public virtual void FechouBanner(string msg)
	{
		temBanner = false;
	}

	public virtual IEnumerator ClicouNoBanner(string msg)
	{
		// The banner counts as closed one second after a click, through the same FechouBanner
		// path.
		yield return new WaitForSeconds(1);

		FechouBanner("ok");
	}

	public virtual void DeuErro(string msg)
	{
		temBanner = false;
	}

	public virtual void AtivarBannerReserva(string msg)
	{
		bannerReserva = true;
	}

	public virtual void DesativarBannerReserva(string msg)
	{
		bannerReserva = false;
	}

	public static bool TemBannerReserva()
	{
		return bannerReserva;
	}
}
