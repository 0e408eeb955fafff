/// <summary>
/// Two Android kinds: OUTRO is zero, the default, and OUYA is one.
/// </summary>
public enum TipoAndroid
{
	OUTRO,
	OUYA,
}
