using UnityEngine;

/// <summary>
/// The balance shown on screen, reloaded from the save by CarregarDados.
/// </summary>
[System.Serializable]
public class PlayerStatus : MonoBehaviour
{
	private int moedas;
	private int esmeraldas;

	public virtual void Awake()
	{
		CarregarDados();
	}

	public virtual void CarregarDados()
	{
		moedas = PlayerInfo.GetPlayerInfo().GetMoedas();
		esmeraldas = PlayerInfo.GetPlayerInfo().GetEsmeraldas();
	}

	public virtual int GetMoedas()
	{
		return moedas;
	}

	public virtual int GetEsmeraldas()
	{
		return esmeraldas;
	}

	public virtual PlayerController GetPlayerController()
	{
		return (PlayerController)FindObjectOfType(typeof(PlayerController));
	}
}
