using UnityEngine;

/// <summary>
/// Starts and ends a run: gives the player the controller of the default vehicle, moves it right,
/// counts the distance and, at the end, records the run and opens the score screen.
/// </summary>
[System.Serializable]
public class GameManager : MonoBehaviour
{
	public GameObject jogador;
	public MenuInGame menuInGame;
	public float velocidade = 8;
	
	private static bool tentouDeNovo;
	
	private PlayerController playerController;
	private bool correndo;
	private float xInicial;
	private int distancia;
	private int moedas;
	private int esmeraldas;
	private int latifas;
	
	/// <summary>
	/// True after the score screen's retry until the run it asks for has started.
	/// </summary>
	public static bool TentouDeNovo ()
	{
		return tentouDeNovo;
	}
	
	public static void SetTentouDeNovo (bool vl)
	{
		tentouDeNovo = vl;
	}
	
	public virtual void Iniciar ()
	{
		Transporte transporte = PlayerInfo.GetPlayerInfo().GetTransportePadrao();
		if (transporte == null)
			transporte = Transporte.GetQualario();
		
		playerController = jogador.AddComponent(transporte.GetNomeClasseControlador()) as PlayerController;
		xInicial = jogador.transform.position.x;
		distancia = 0;
		correndo = true;
		
		Dicas dicas = (Dicas)FindObjectOfType(typeof(Dicas));
		if (dicas)
			dicas.MostrarDica(transporte.GetNomeClasseControlador());
		// While a hint shows, the player waits; LateUpdate hands the control over once it closes.
		playerController.SetControlavel(!Dicas.TemDica());
		
		menuInGame.gameObject.SetActive(true);
		menuInGame.enabled = true;
	}
	
	public virtual void FixedUpdate ()
	{
		if (correndo && playerController.Controlavel())
		{
			Vector3 velocidadeAtual = jogador.rigidbody.velocity;
			velocidadeAtual.x = velocidade;
			jogador.rigidbody.velocity = velocidadeAtual;
		}
	}
	
	public virtual void Update ()
	{
		if (correndo)
		{
			// MenuPrincipal reads TentouDeNovo right after Iniciar, so it is cleared here, once the
			// run is under way.
			tentouDeNovo = false;
			distancia = (int)(jogador.transform.position.x - xInicial);
		}
	}
	
	public virtual void LateUpdate ()
	{
		// Set after every Update, so the input that closes a hint or the pause menu does not also
		// reach the vehicle.
		if (correndo)
			playerController.SetControlavel(!Dicas.TemDica() && !MenuInGame.Pausado());
	}
	
	public virtual void Encerrar ()
	{
		if (!correndo)
			return;
		correndo = false;
		distancia = (int)(jogador.transform.position.x - xInicial);
		
		playerController.SetControlavel(false);
		jogador.rigidbody.velocity = Vector3.zero;
		Time.timeScale = 1;
		
		PlayerInfo playerInfo = PlayerInfo.GetPlayerInfo();
		Placar[] placares = playerInfo.RegistrarPartida(distancia, moedas, esmeraldas, latifas);
		Placar.SetPlacarFinal(placares);
		if (playerController.GetType() == typeof(CameloBlindadoController))
			CameloBlindado.GetCameloBlindado().SetDistanciaCorrida(distancia);
		playerInfo.Salvar(true);
		SistemaConquistas.VerificarConquistas();
		
		GameCenterHelper.AtualizarPlacar(SocialHelper.GetCodigoPlacar(PlacaresSociais.MELHOR_PONTUACAO), placares[0].GetValor());
		GameCenterHelper.AtualizarPlacar(SocialHelper.GetCodigoPlacar(PlacaresSociais.MELHOR_DISTANCIA), distancia);
		GameCenterHelper.AtualizarPlacar(SocialHelper.GetCodigoPlacar(PlacaresSociais.PONTUACAO_TOTAL), playerInfo.GetPontosTotais());
		GameCenterHelper.AtualizarPlacar(SocialHelper.GetCodigoPlacar(PlacaresSociais.DISTANCIA_TOTAL), playerInfo.GetDistanciaTotal());
		
		menuInGame.enabled = false;
		gameObject.AddComponent(typeof(GUITelaDePontos));
	}
}
