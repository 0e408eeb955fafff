/// <summary>
/// Three part kinds, ARMA, ARMADURA and ESPECIAL, numbered zero to two.
/// </summary>
public enum TipoDeParteCamelo
{
	ARMA,
	ARMADURA,
	ESPECIAL,
}
