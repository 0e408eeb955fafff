/// <summary>
/// Four product kinds, from MOEDAS as zero through DESBLOQUEAR_VISUAL as three.
/// </summary>
public enum TipoProduto
{
	MOEDAS,
	ESMERALDAS,
	ADS,
	DESBLOQUEAR_VISUAL,
}
