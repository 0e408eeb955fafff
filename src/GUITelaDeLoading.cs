/*
 * Runs the loading screen before the "jogo" scene. It sets a localized loading text, waits half a
 * second, then either waits while Anuncios reports a banner available or goes straight on, and
 * loads the scene after another half second.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class GUITelaDeLoading : MonoBehaviour {
	public GameObject qualarioCorrendo;
	public GUIText textoGUI;
	public GUIStyle btFechar;
	public GUIText anunciosGUI;	
	public GUITexture[] imgsAnuncios;
	GUITexture imagemAnuncio;
	Textos textos;
	
	//botão de fechar
	bool mostrarBtFechar;
	
	bool permitirAnuncioReserva = false;
	
	public virtual void Awake() {
		// Plays the running animation at one fifth of its normal rate.
		qualarioCorrendo.animation["correndo"].speed = 0.2f;
		textos = Textos.GetInstance();
	}
	
	public virtual IEnumerator Start() {
		imagemAnuncio = imgsAnuncios[UnityEngine.Random.Range(0, imgsAnuncios.Length)];
		textoGUI.text = textos.GetTexto(TextosEnum.CARREGANDO) + "...";
		yield return new WaitForSeconds(0.5f);
		if (Anuncios.TemHelper() && Anuncios.MostrarBanner()) {
			StartCoroutine(AguardarBanner());
		} else {
			StartCoroutine(CarregarMenu());
		}
	}
	
	public virtual IEnumerator AguardarBanner() {
		// Polled once per frame; loading continues only once no banner is reported available.
		while (Anuncios.TemBannerDisponivel() == true) {
			yield return null;
		}
		StartCoroutine(CarregarMenu());
	}
	
	public virtual IEnumerator CarregarMenu() {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("jogo");
	}
	
	public virtual void OnGUI() {
	}
}
