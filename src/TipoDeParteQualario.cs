/// <summary>
/// Two part kinds: COBERTURA is zero, the default, and ROUPA is one.
/// </summary>
public enum TipoDeParteQualario
{
	COBERTURA,
	ROUPA,
}
