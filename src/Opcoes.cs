/*
 * Holds player settings in one shared instance. GetOpcoes creates it with defaults if none has
 * been set. Some setters apply their value to the engine at once: audio pauses or resumes the
 * listener, and economy mode sets the frame rate on mobile platforms. The EmInt getters return 1
 * or 0 for storage.
 */
using System;
using UnityEngine;

[Serializable]
public class Opcoes
{
	[NonSerialized]
	private static Opcoes opcoes;

	private bool vibrar;

	private bool audio;

	private Idioma idioma;

	private bool dicas;

	private bool modoEconomico;

	private bool social;

	public Opcoes(bool _vibrar, bool _audio, Idioma _idioma, bool _dicas, bool _modoEconomico, bool _social)
	{
		// vibrar is assigned directly, while the other values go through their setters, so audio
		// and frame rate take effect as soon as the object is built.
		vibrar = _vibrar;
		SetAudio(_audio);
		SetIdioma(_idioma);
		SetDicas(_dicas);
		SetModoEconomico(_modoEconomico);
		SetSocial(_social);
	}

	public static Opcoes GetOpcoes()
	{
		if (opcoes == null)
		{
			// The defaults are vibration, audio and tips on, English, and economy mode and social
			// off. Building this also unpauses audio and, on mobile, targets 60 fps.
			opcoes = new Opcoes(true, true, Idioma.ENGLISH, true, false, false);
		}

		return opcoes;
	}

	public static void SetOpcoes(Opcoes o)
	{
		opcoes = o;
	}

	public virtual void SetModoEconomico(bool vl)
	{
		modoEconomico = vl;
		// Other platforms keep their frame rate. On Android, iPhone or WP8, economy mode halves
		// the target from 60 to 30.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player)
		{
			if (modoEconomico)
				Application.targetFrameRate = 30;
			else
				Application.targetFrameRate = 60;
		}
	}

	public virtual void SetVibrar(bool vl)
	{
		vibrar = vl;
		if (vibrar)
		{
		}
	}

	public virtual void SetAudio(bool vl)
	{
		audio = vl;
		AudioListener.volume = Utilidades.BooleanToInt(vl);
		// The pause state follows the flag: off pauses the listener and on resumes it.
		if (!vl)
			AudioListener.pause = true;
		else
			AudioListener.pause = false;
	}

	public virtual void SetIdioma(Idioma vl)
	{
		idioma = vl;
	}

	public virtual void SetDicas(bool vl)
	{
		dicas = vl;
	}

	public virtual void SetSocial(bool vl)
	{
		social = vl;
	}

	public virtual int GetAudioEmInt()
	{
		return audio ? 1 : 0;
	}

	public virtual int GetDicasEmInt()
	{
		return dicas ? 1 : 0;
	}

	public virtual int GetVibrarEmInt()
	{
		return vibrar ? 1 : 0;
	}

	public virtual int GetModoEconomicoEmInt()
	{
		return modoEconomico ? 1 : 0;
	}

	public virtual int GetSocialEmInt()
	{
		return social ? 1 : 0;
	}

	public virtual bool GetAudio()
	{
		return audio;
	}

	public virtual bool GetDicas()
	{
		return dicas;
	}

	public virtual bool GetVibrar()
	{
		return vibrar;
	}

	public virtual bool GetModoEconomico()
	{
		return modoEconomico;
	}

	public virtual Idioma GetIdioma()
	{
		return idioma;
	}

	public virtual bool GetSocial()
	{
		return social;
	}
}
