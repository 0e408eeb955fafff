/*
 * Supplies localized tip titles and bodies for the help screens, keyed by CodigoDicas. Awake sizes
 * two parallel string arrays, reads the chosen language from Opcoes (NENHUM falls back to English)
 * and fills them through ConsomeTextos. GetTitulo and GetTexto compare the cached language with
 * the current option on every call and refill the arrays when it has changed, so a language switch
 * takes effect on the next lookup. The input wording in the texts is picked from the platform each
 * time a fill runs: touch, OUYA button or keyboard.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TextosDicas : MonoBehaviour {
	
	/// <summary>
	/// Parallel to arrayDeTextos: both are indexed by (int)CodigoDicas, so a title and its body
	/// share a slot.
	/// </summary>
	private string[] arrayDeTitulos;
	private string[] arrayDeTextos;
	/// <summary>
	/// Language the arrays were last filled for; each getter compares it with Opcoes to detect a
	/// switch.
	/// </summary>
	private Idioma idiomaAtivo;
	public virtual void Awake() {
		// Fixed at 28 slots, so any CodigoDicas passed to the getters must cast to 0..27 or the
		// lookup throws IndexOutOfRangeException. Only eleven of the slots ever receive text.
		this.arrayDeTitulos = new string[28];
		this.arrayDeTextos = new string[28];
		this.idiomaAtivo = Opcoes.GetOpcoes().GetIdioma();
		// ConsomeTextos writes nothing for NENHUM, so English is used here to keep the first fill
		// from leaving every slot null.
		if (this.idiomaAtivo == Idioma.NENHUM) {
			this.idiomaAtivo = Idioma.ENGLISH;
		}
		this.ConsomeTextos(this.idiomaAtivo);
	}
	
	public virtual string GetTitulo(CodigoDicas cod) {
		// Refill before reading if the option has changed. When the option is now NENHUM, NENHUM
		// is stored and ConsomeTextos writes nothing, so the previous language's strings stay in
		// the arrays.
		if (this.idiomaAtivo != Opcoes.GetOpcoes().GetIdioma()) {
			this.idiomaAtivo = Opcoes.GetOpcoes().GetIdioma();
			this.ConsomeTextos(this.idiomaAtivo);
		}
		string tempString = arrayDeTitulos[(int)(cod)];
		// Slots that were never written stay null, for example any code other than the eleven
		// filled in ConsomeTextos, and come back as "n/a" instead of null.
		if (!System.String.IsNullOrEmpty(tempString)) {
			return tempString;
		} else {
			return "n/a";
		}
	}
	
	public virtual string GetTexto(CodigoDicas cod) {
		// Same refresh check as GetTitulo, and a refill updates both arrays, so whichever getter
		// runs first after a switch brings titles and texts up to date together.
		if (this.idiomaAtivo != Opcoes.GetOpcoes().GetIdioma()) {
			this.idiomaAtivo = Opcoes.GetOpcoes().GetIdioma();
			this.ConsomeTextos(this.idiomaAtivo);
		}
		string tempString = arrayDeTextos[(int)(cod)];
		if (!System.String.IsNullOrEmpty(tempString)) {
			return tempString;
		} else {
			return "n/a";
		}
	}
	
	/// <summary>
	/// Overwrites entries in place without clearing the arrays. Only PORTUGUESE and ENGLISH write
	/// anything; any other language leaves the current contents untouched.
	/// </summary>
	public virtual void  ConsomeTextos(Idioma idioma) {
		if (idioma == Idioma.PORTUGUESE) {
			arrayDeTitulos[((int)CodigoDicas.PULO_RAPIDO)] = "Pulo";
			arrayDeTitulos[((int)CodigoDicas.PULO_ALTO)] = "Pulo alto";
			arrayDeTitulos[((int)CodigoDicas.CAMELO)] = "Camelo";
			arrayDeTitulos[((int)CodigoDicas.TAPETE)] = "Tapete Voador";
			arrayDeTitulos[((int)CodigoDicas.NUVEM)] = "Nuvem mágica";
			arrayDeTitulos[((int)CodigoDicas.KIBETUNADO)] = "Kibe tunado";
			arrayDeTitulos[((int)CodigoDicas.ESFIHA)] = "Esfiha voadora";



			// Touch wording applies on iPhone, Windows Phone 8 and Android players, or wherever
			// GameInfo reports a touchscreen; all other platforms get keyboard wording. This is
			// evaluated only when a fill runs, so the chosen wording stays until the language
			// changes again.
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player || Application.platform == RuntimePlatform.Android || GameInfo.TemTouchscreen()) {
				// Inside the touch branch, an OUYA Android type replaces the touch prompts with {
				// O } button prompts.
				if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) {
					arrayDeTextos[((int)CodigoDicas.PULO_RAPIDO)] = "Aperte { O } para pular.";
					arrayDeTextos[((int)CodigoDicas.PULO_ALTO)] = "Segure { O } para pular mais alto.";
					arrayDeTextos[((int)CodigoDicas.CAMELO)] = "Para pular com o Camelo aperte { O }. Um segundo pulo pode ser feito com o Camelo ainda no ar.";
					arrayDeTextos[((int)CodigoDicas.TAPETE)] = "Aperte { O } e segure para fazer o tapete voar. Para descer basta soltar o botão.";
					arrayDeTextos[((int)CodigoDicas.NUVEM)] = "Aperte { O } e segure para fazer a nuvem descer. Para subir basta soltar o botão.";
					arrayDeTextos[((int)CodigoDicas.KIBETUNADO)] = "O Kibe tunado pode empinar muito alto. Para empinar o kibe tunado aperte { O } e segure. Quanto mais tempo segurar mais alto o kibe vai.";
					arrayDeTextos[((int)CodigoDicas.ESFIHA)] = "A Esfiha voadora pode voar alto. Para subir aperte { O } e segure. Quanto mais tempo segurar mais alto a Esfiha sobe.";
				} else {
					arrayDeTextos[((int)CodigoDicas.PULO_RAPIDO)] = "Toque na tela ou pressione X para pular.";
					arrayDeTextos[((int)CodigoDicas.PULO_ALTO)] = "Segure o toque ou botão X para pular mais alto.";
					arrayDeTextos[((int)CodigoDicas.CAMELO)] = "Para pular com o Camelo toque na tela ou pressione X. Um segundo pulo pode ser feito com o Camelo ainda no ar.";
					arrayDeTextos[((int)CodigoDicas.TAPETE)] = "Toque na tela ou pressione X e segure para fazer o tapete voar.";
					arrayDeTextos[((int)CodigoDicas.NUVEM)] = "Toque na tela ou pressione X e segure para fazer a nuvem descer.";
					arrayDeTextos[((int)CodigoDicas.KIBETUNADO)] = "Para empinar o kibe tunado basta tocar na tela e segurar ou pressionar X. Quanto mais tempo segurar mais alto o kibe vai.";
					arrayDeTextos[((int)CodigoDicas.ESFIHA)] = "Para fazer a Esfiha subir, toque na tela ou pressione X e segure. Quanto mais tempo segurar mais alto a Esfiha sobe.";
				}
			} else {
				arrayDeTextos[((int)CodigoDicas.PULO_RAPIDO)] = "Aperte ESPAÇO para pular.";
				arrayDeTextos[((int)CodigoDicas.PULO_ALTO)] = "Segure ESPAÇO para pular mais alto.";
				arrayDeTextos[((int)CodigoDicas.CAMELO)] = "Para pular com o Camelo aperte ESPAÇO. Um segundo pulo pode ser feito com o Camelo ainda no ar.";
				arrayDeTextos[((int)CodigoDicas.TAPETE)] = "Aperte ESPAÇO e segure para fazer o tapete voar. Para descer basta soltar a tecla.";
				arrayDeTextos[((int)CodigoDicas.NUVEM)] = "Aperte ESPAÇO e segure para fazer a nuvem descer. Para subir basta soltar a tecla.";
				arrayDeTextos[((int)CodigoDicas.KIBETUNADO)] = "O Kibe tunado pode empinar muito alto. Para empinar o kibe tunado aperte ESPAÇO e segure. Quanto mais tempo segurar mais alto o kibe vai.";
				arrayDeTextos[((int)CodigoDicas.ESFIHA)] = "A Esfiha voadora pode voar alto. Para subir aperte ESPAÇO e segure. Quanto mais tempo segurar mais alto a Esfiha sobe.";
			}

			// These four tips do not depend on the input method, so they are written once after
			// the platform branch.
			arrayDeTitulos[((int)CodigoDicas.OBJETIVO)] = "Objetivos";
			arrayDeTextos[((int)CodigoDicas.OBJETIVO)] = "Salves as latifas, mas tenha cuidado com os obstáculos!";
			
			arrayDeTitulos[((int)CodigoDicas.ESMERALDA)] = "Esmeraldas";
			arrayDeTextos[((int)CodigoDicas.ESMERALDA)] = "As esmeraldas podem ser usadas para reviver o Qualario, caso você colida nos obstáculos.";
			
			arrayDeTitulos[((int)CodigoDicas.CAIXA)] = "Caixa surpresa";
			arrayDeTextos[((int)CodigoDicas.CAIXA)] = "Pegue a caixa surpresa para guiar um transporte.";

			arrayDeTitulos[(int)CodigoDicas.CAMELO_CUSTOM] = "Camelo Blindado";

			arrayDeTextos[(int)CodigoDicas.CAMELO_CUSTOM] = "O Camelo Blindado pode ser personalizado. Você pode alterar a armadura, adicionar especiais e o melhor de tudo, colocar armas nele. As armas destroem os obstáculos que estiverem pela frente.";
		}
		// A separate if rather than else-if; PORTUGUESE and ENGLISH are distinct values, so at
		// most one branch runs, and both write the same eleven slots.
		if (idioma == Idioma.ENGLISH) {
			arrayDeTitulos[((int)CodigoDicas.PULO_RAPIDO)] = "Jump";
			arrayDeTitulos[((int)CodigoDicas.PULO_ALTO)] = "High jump";
			arrayDeTitulos[((int)CodigoDicas.CAMELO)] = "Camel";
			arrayDeTitulos[((int)CodigoDicas.TAPETE)] = "Flying carpet";
			arrayDeTitulos[((int)CodigoDicas.NUVEM)] = "Magic cloud";
			arrayDeTitulos[((int)CodigoDicas.KIBETUNADO)] = "Tuned kibe";
			arrayDeTitulos[((int)CodigoDicas.ESFIHA)] = "Flying esfiha";
			
			

			// Same platform and OUYA selection as the Portuguese branch; when a code is added,
			// both branches need the entry or one language will return "n/a" for it.
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player || Application.platform == RuntimePlatform.Android || GameInfo.TemTouchscreen()) {
				if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) {
					arrayDeTextos[((int)CodigoDicas.PULO_RAPIDO)] = "Press { O } to Jump.";
					arrayDeTextos[((int)CodigoDicas.PULO_ALTO)] = "Hold { O } for a higher jump.";
					arrayDeTextos[((int)CodigoDicas.CAMELO)] = "Press { O } to Jump with the Camel. A second jump can be done while in the air.";
					arrayDeTextos[((int)CodigoDicas.TAPETE)] = "Press and hold { O } to fly with the carpet. Release the button to go down.";
					arrayDeTextos[((int)CodigoDicas.NUVEM)] = "Press and hold { O } to dive with the cloud. Release the button to go up.";
					arrayDeTextos[((int)CodigoDicas.KIBETUNADO)] = "Press and hold { O } to go up. The longer you hold the higher it goes.";
					arrayDeTextos[((int)CodigoDicas.ESFIHA)] = "Press and hold { O } to go up. The longer you hold the higher it goes.";
				} else {
					arrayDeTextos[((int)CodigoDicas.PULO_RAPIDO)] = "Touch the screen or press X to jump.";
					arrayDeTextos[((int)CodigoDicas.PULO_ALTO)] = "Touch or press X and hold to go higher.";
					arrayDeTextos[((int)CodigoDicas.CAMELO)] = "Touch the screen or press X to jump with the Camel. A second jump can be done while in the air.";
					arrayDeTextos[((int)CodigoDicas.TAPETE)] = "Touch the screen or press X and hold to fly with the carpet. Release to go down.";
					arrayDeTextos[((int)CodigoDicas.NUVEM)] = "Touch the screen or press X and hold to dive with the cloud. Release to go up.";
					arrayDeTextos[((int)CodigoDicas.KIBETUNADO)] = "Touch the screen or press X and hold to go up. The longer you hold the higher it goes.";
					arrayDeTextos[((int)CodigoDicas.ESFIHA)] = "Touch the screen or press X and hold to go up. The longer you hold the higher it goes.";
				}
			} else {
				arrayDeTextos[((int)CodigoDicas.PULO_RAPIDO)] = "Press SPACE to jump.";
				arrayDeTextos[((int)CodigoDicas.PULO_ALTO)] = "Press and hold SPACE to jump higher.";
				arrayDeTextos[((int)CodigoDicas.CAMELO)] = "Press SPACE to jump with the Camel. A second jump can be done while in the air.";
				arrayDeTextos[((int)CodigoDicas.TAPETE)] = "Press and hold SPACE to fly with the carpet. Release the key to go down.";
				arrayDeTextos[((int)CodigoDicas.NUVEM)] = "Press and hold SPACE to dive with the cloud. Release the key to go up.";
				arrayDeTextos[((int)CodigoDicas.KIBETUNADO)] = "Press and hold SPACE to go up. The longer you hold the higher it goes.";
				arrayDeTextos[((int)CodigoDicas.ESFIHA)] = "Press and hold SPACE to go up. The longer you hold the higher it goes.";
			}
			
			// Written after the platform branch as in Portuguese, since the wording is the same
			// for every input method.
			arrayDeTitulos[((int)CodigoDicas.OBJETIVO)] = "Objectives";
			arrayDeTextos[((int)CodigoDicas.OBJETIVO)] = "Save the latifas but do not collide with the obstacles!";
			
			arrayDeTitulos[((int)CodigoDicas.ESMERALDA)] = "Emeralds";
			arrayDeTextos[((int)CodigoDicas.ESMERALDA)] = "Use the emeralds to revive Qualario if you collide with an obstacle.";
			
			arrayDeTitulos[((int)CodigoDicas.CAIXA)] = "Item box";
			arrayDeTextos[((int)CodigoDicas.CAIXA)] = "Take the box to get a ride.";
			
			arrayDeTitulos[(int)CodigoDicas.CAMELO_CUSTOM] = "Armoured Camel";

			arrayDeTextos[(int)CodigoDicas.CAMELO_CUSTOM] = "The Armoured Camel can be customized. You can change the armor, add special powers and equip it with a weapon. The weapons will help you destroying some obstacles.";
		}
	}
	
}
