/*
 * Holds the player's four on/off options as float slider values between 0 and 1, and handles the
 * interface language. On enable it copies the stored options into the sliders. Each release of the
 * primary mouse button snaps every slider to 0 or 1 and writes any value that changed back into
 * the Opcoes object. Closing the menu saves the player info before the base class hides it.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class MenuOptions : SubMenuPrincipal
{
	protected float audioSlider;
	protected float vibrarSlider;
	protected float dicasSlider;
	protected float modoEconomicoSlider;
	protected Idioma idioma;
	Opcoes opcoes;
	int numeroDeIdiomas;
	protected string idiomaStr;
	protected string analyticsTag = "Menu Opções";

	public MenuOptions()
	{
		// The count leaves out the last Idioma value, so TrocarIdioma cycles through ordinals 0 to
		// numeroDeIdiomas-1. For example, three declared values give 2.
		numeroDeIdiomas = System.Enum.GetValues(typeof(Idioma)).Length - 1;
	}

	public override void OnEnable()
	{
		
		base.OnEnable();
		
		opcoes = playerInfo.GetOpcoes();
		
		// The sliders start at exactly 0 or 1, so VerificarValores sees no change until something
		// moves them.
		audioSlider = Utilidades.BooleanToInt(opcoes.GetAudio());
		vibrarSlider = Utilidades.BooleanToInt(opcoes.GetVibrar());
		dicasSlider = Utilidades.BooleanToInt(opcoes.GetDicas());
		modoEconomicoSlider = Utilidades.BooleanToInt(opcoes.GetModoEconomico());
		
		idioma = opcoes.GetIdioma();
		idiomaStr = GetIdiomaString(idioma);
	}

	public virtual void Update()
	{	
		// The check runs only when the button is released, so a drag is committed once rather than
		// on every frame.
		if(Input.GetMouseButtonUp(0)) {
			VerificarValores();
		}
	}
		
	/// <summary>
	/// Each slider goes to 0 when it is 0.5 or less and to 1 otherwise, so 0.7 becomes 1. That
	/// value is compared with the stored int, and only a real change sets the option and plays the
	/// click sound.
	/// </summary>
	protected virtual void VerificarValores()
	{
		// Verificando Som de Audio
		if(audioSlider <= 0.5f) {
			audioSlider = 0;
		} else {
			audioSlider = 1f;
		}
		if(audioSlider != opcoes.GetAudioEmInt()) {
			opcoes.SetAudio(Utilidades.FloatToBoolean(audioSlider));
			Utilidades.SomDeClique();
			
		}
		// Verificando Vibrar
		if(vibrarSlider <= 0.5f) {
			vibrarSlider = 0;
		} else {
			vibrarSlider = 1f;
		}
		if(vibrarSlider != opcoes.GetVibrarEmInt()) {
			opcoes.SetVibrar(Utilidades.FloatToBoolean(vibrarSlider));
			Utilidades.SomDeClique();
		}
		// Verificar Dicas
		if(dicasSlider <= 0.5f) {
			dicasSlider = 0;
		} else {
			dicasSlider = 1f;
		}
		if(dicasSlider != opcoes.GetDicasEmInt()) {
			opcoes.SetDicas(Utilidades.FloatToBoolean(dicasSlider));
			Utilidades.SomDeClique();
		}
		// Verificar Modo Economico
		if(modoEconomicoSlider <= 0.5f) {
			modoEconomicoSlider = 0;
		} else {
			modoEconomicoSlider = 1f;
		}
		if(modoEconomicoSlider != opcoes.GetModoEconomicoEmInt()) {
			opcoes.SetModoEconomico(Utilidades.FloatToBoolean(modoEconomicoSlider));
			Utilidades.SomDeClique();
		}
		
	}
	
	public virtual void TrocarIdioma(int sentido)
	{		
		// Enum arithmetic with wrap-around. Going up from numeroDeIdiomas-1 lands on
		// numeroDeIdiomas and is replaced by ENGLISH. Going down below 0 goes to
		// numeroDeIdiomas-1. With a count of 2, stepping -1 from 0 gives 1.
		idioma = idioma + sentido;
		
		if((int)idioma == numeroDeIdiomas) {
			idioma = Idioma.ENGLISH;
		} else if((int)idioma < 0) {
			idioma = (Idioma)(numeroDeIdiomas - 1);
		}

		Textos.TrocarIdioma(idioma);
		idiomaStr = GetIdiomaString(idioma);
		
		opcoes.SetIdioma(idioma);
		
		Utilidades.SomDeClique();
	}
	
	public virtual IEnumerator MudarValorSlider(float sentido, string _bt)
	{
		// Ends at once, so callers get an empty coroutine unless a subclass overrides it.
		yield break;
	}
	
	string GetIdiomaString(Idioma i)
	{	
		// Returns null for any language other than ENGLISH and PORTUGUESE.
		string s = null;
		switch(i) {	
		case Idioma.ENGLISH:
			s = "English";
			break;
		case Idioma.PORTUGUESE:
			s = "Português";
			break;
		}
		
		return s;
	}
	
	public override void Fechar()
	{
		playerInfo.Salvar(true);
		base.Fechar();
	}
}
