/*
 * Plays the character's voice lines through this GameObject's AudioSource, drawing a random clip
 * from the inspector-assigned array for each line type. Awake stores the instance in a static
 * field that GetInstance, Falando and Rimar read, so those statics depend on an instance having
 * awoken. Falar speaks only when nothing is playing, while the FalarImediatamente calls stop the
 * current clip and play at once.
 */
using UnityEngine;

[System.Serializable]
public class FalasQualario : MonoBehaviour 
{	
	public AudioClip[] passouPerto;
	public AudioClip[] morrer;
	public AudioClip[] morrendo;
	public AudioClip[] bater;
	public AudioClip[] rimas;
	public AudioClip[] rimasCamelo;
	public AudioClip[] pular;
	public AudioClip[] pegandoMoedas;
	public AudioClip[] reviver;
	public AudioClip[] rimarTapete;
	public AudioClip[] rimarLatifas;
	public AudioClip[] rimarEsmeraldas;
	public AudioClip[] rimarKibeTunado;
	public AudioClip[] rimarCameloBlindado;
	public AudioClip[] rimarSkateVoador;
	
	/// <summary>
	/// Holds the instance from the latest Awake; a later instance replaces an earlier one.
	/// </summary>
	[System.NonSerialized]
	private static FalasQualario falasQualario;
		
	public static FalasQualario GetInstance()
	{
		return falasQualario;
	}
	
	public static bool Falando()
	{
		return falasQualario.gameObject.audio.isPlaying;
	}
		
	public virtual void Awake()
	{
		falasQualario = this;
	}
	public virtual void FalarImediatamenteSomEspecifico(AudioClip som)
	{
		ExecutarSomEspecifico(som);
	}
	
	public virtual void FalarImediatamente(TipoDeFalaQualario tipoFala)
	{
		ExecutarSom(tipoFala, 1.0f);
	}
	
	public virtual void Falar(TipoDeFalaQualario tipoFala)
	{
		Falar(tipoFala, 1.0f);
	}
	
	/// <summary>
	/// When a clip is already playing, the request is dropped rather than deferred.
	/// </summary>
	public virtual void Falar(TipoDeFalaQualario tipoFala, float volume)
	{
		if (!audio.isPlaying)
		{
			ExecutarSom(tipoFala, volume);
		}
	}
	
	public static void Rimar()
	{
		if (falasQualario)
		{
			// The int overload excludes the upper bound, so this gives 0 or 1, and a vehicle rhyme
			// is tried about half the time.
			if (Random.Range(0,2) == 1)
			{
				// GetType is compared exactly, so subclasses and other controllers, such as
				// NuvemController, fall through to the generic rhyme.
				if (PlayerInfo.GetPlayerInfo().GetPlayerStatus().GetPlayerController().GetType() == typeof(CameloBlindadoController))
				{
					falasQualario.Falar(TipoDeFalaQualario.RIMAR_CAMELO_BLINDADO);
					return;
				}
				else if (PlayerInfo.GetPlayerInfo().GetPlayerStatus().GetPlayerController().GetType() == typeof(KibeTunadoController))
				{
					falasQualario.Falar(TipoDeFalaQualario.RIMAR_KIBE_TUNADO);
					return;
				}
				else if (PlayerInfo.GetPlayerInfo().GetPlayerStatus().GetPlayerController().GetType() == typeof(TapeteVoadorController))
				{
					falasQualario.Falar(TipoDeFalaQualario.RIMAR_TAPETE);
					return;
				}
				else if (PlayerInfo.GetPlayerInfo().GetPlayerStatus().GetPlayerController().GetType() == typeof(SkateVoadorController))
				{
					falasQualario.Falar(TipoDeFalaQualario.RIMAR_SKATE_VOADOR);
					return;
				}
			} 
			falasQualario.Falar(TipoDeFalaQualario.RIMAR);	
		}
	}
	
	/// <summary>
	/// Volume is left as the last ExecutarSom call set it.
	/// </summary>
	public virtual void ExecutarSomEspecifico(AudioClip som)
	{
		//tocar som especifico
		audio.Stop();
		audio.clip = som;
		audio.Play();
	}
	
	public virtual void ExecutarSom(TipoDeFalaQualario tipoFala, float volume)
	{
		audio.Stop();
		
		audio.volume = volume;
		
		// A value with no case below leaves som null, and null becomes the clip.
		AudioClip som = null;
		
		switch(tipoFala)
		{
			case TipoDeFalaQualario.PULAR: 
				som = SorteiaFala(pular);
			break;
			case TipoDeFalaQualario.RIMAR: 
				som = SorteiaFala(rimas);
			break;
			case TipoDeFalaQualario.RIMAR_CAMELO: 
				som = SorteiaFala (rimasCamelo);
			break;
			case TipoDeFalaQualario.PASSAR_PERTO_OBSTACULO: 
				som = SorteiaFala (passouPerto);
			break;
			case TipoDeFalaQualario.BATER: 
				som = SorteiaFala (bater);
			break;
			case TipoDeFalaQualario.PEGANDO_MOEDAS: 
				som = SorteiaFala (pegandoMoedas);
			break;
			case TipoDeFalaQualario.REVIVER: 
				som = SorteiaFala (reviver);
			break;
			case TipoDeFalaQualario.MORRENDO: 
				som = SorteiaFala (morrendo);
			break;
			case TipoDeFalaQualario.MORRER: 
				som = SorteiaFala (morrer);
			break;
			case TipoDeFalaQualario.RIMAR_TAPETE: 
				som = SorteiaFala (rimarTapete);
			break;
			case TipoDeFalaQualario.RIMAR_LATIFAS: 
				som = SorteiaFala (rimarLatifas);
			break;
			case TipoDeFalaQualario.RIMAR_ESMERALDAS: 
				som = SorteiaFala (rimarEsmeraldas);
			break;
			case TipoDeFalaQualario.RIMAR_KIBE_TUNADO: 
				som = SorteiaFala(rimarKibeTunado);
			break;
			case TipoDeFalaQualario.RIMAR_CAMELO_BLINDADO: 
				som = SorteiaFala(rimarCameloBlindado);
			break;
			case TipoDeFalaQualario.RIMAR_SKATE_VOADOR: 
				som = SorteiaFala(rimarSkateVoador);
			break;
		}
		audio.clip = som;
		audio.Play();
	}
	
	/// <summary>
	/// The index runs from 0 to Length-1, so a three-clip array gives 0, 1 or 2. An empty array
	/// makes the indexing throw.
	/// </summary>
	private AudioClip SorteiaFala (AudioClip[] falas)
	{
		return falas[Random.Range(0, falas.Length)];	
	}
}
