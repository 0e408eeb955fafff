/// <summary>
/// Three choices, NAO_TOCAR, NORMAL and AT_POINT, with NAO_TOCAR zero, the default.
/// </summary>
public enum TocarSomAoCriar
{
	NAO_TOCAR,
	NORMAL,
	AT_POINT,
}
