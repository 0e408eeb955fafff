/// <summary>
/// Languages the game knows, with NENHUM for no language.
/// </summary>
public enum Idioma
{
	ENGLISH,
	PORTUGUESE,
	NENHUM,
}
