/*
 * Static helpers: the sound methods load an AudioClip from Resources by path and play it at the
 * origin at full volume, skipping a clip that does not load; the others convert bool, float and
 * platform values.
 */
using UnityEngine;

[System.Serializable]
public class Utilidades
{
	public static void SomDeClique()
	{
		Tocar("Sons/Clique");
	}

	public static void SomDeAlternarBotoes()
	{
		Tocar("Sons/AlternarBotoes");
	}

	public static void SomDeComprar()
	{
		Tocar("Sons/Comprar");
	}

	public static void SomDeEquipar()
	{
		Tocar("Sons/Equipar");
	}

	static void Tocar(string som)
	{
		AudioClip clip = Resources.Load(som) as AudioClip;
		if (clip)
			AudioSource.PlayClipAtPoint(clip, Vector3.zero, 1);
	}

	public static int BooleanToInt(bool vl)
	{
		return vl ? 1 : 0;
	}

	/// <summary>
	/// Exactly 0.5 gives false, while 0.6 gives true.
	/// </summary>
	public static bool FloatToBoolean(float vl)
	{
		return vl > 0.5f;
	}

	public static string GetHashtagDaPlataforma()
	{
		return Application.platform.ToString();
	}
}
