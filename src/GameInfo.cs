using UnityEngine;

/// <summary>
/// What the game knows of the device it runs on.
/// </summary>
[System.Serializable]
public class GameInfo
{
	/// <summary>
	/// OUYA is an Android console whose device model names it.
	/// </summary>
	public static TipoAndroid GetTipoAndroid()
	{
		if (Application.platform == RuntimePlatform.Android && SystemInfo.deviceModel.ToUpper().Contains("OUYA"))
			return TipoAndroid.OUYA;
		return TipoAndroid.OUTRO;
	}

	public static bool UtilizandoGamepad()
	{
		return GetTipoAndroid() == TipoAndroid.OUYA || Input.GetJoystickNames().Length > 0;
	}

	public static bool TemTouchscreen()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player;
	}
}
