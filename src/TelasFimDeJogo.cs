/// <summary>
/// Pages of the end-of-run screen, in the order TelaDePontos steps through them.
/// </summary>
public enum TelasFimDeJogo
{
	PLACARES,
	CONQUISTAS,
	CAMELO_BLINDADO,
}
