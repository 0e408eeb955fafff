/// <summary>
/// The four OUYA controller buttons, with NENHUM for none.
/// </summary>
public enum BotoesOUYA
{
	NENHUM,
	O,
	U,
	Y,
	A,
}
