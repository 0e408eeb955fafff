/*
 * Runs the main menu. Awake copies the inspector version fields into statics, finds the scene's
 * GameManager, PlayerStatus and two sub-menus, and registers itself as the static instance. Start
 * requests an ad banner and sets up Game Center on iPhone. If the player is retrying, Start skips
 * the menu and calls IniciarJogo right away. IniciarJogo starts the game and destroys every
 * sub-menu component and then this one. Sub-menus open through a string key and are tracked by a
 * single subMenuAberto flag, while the store, social and save-game callbacks complete the menu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class MenuPrincipal : MonoBehaviour {
	
	/// <summary>
	/// Copied into the static vJogo in Awake. The static getters return null or 0 until some
	/// instance has woken.
	/// </summary>
	public string versaoDoJogo;
	public int numeroDaVersao;
	
	protected bool msgDeSair = false;
	protected bool saindo = false;
	protected bool msgSocial = false;
	protected bool saindoMsgSocial = false;

	protected GameManager gameManager;
	protected bool subMenuAberto = false;
	
	private MenuTransportes transportes;
	private MenuOptions menuOptions;
	private MenuStats menuStats;
	private MenuCreditos menuCreditos;
	private MenuConquistas menuConquistas;
	private CustomizarQualario menuVisual;
	public CameraNoMenu scriptCamera;

	protected PlayerStatus playerStatus;
	
	protected string analyticsTag = "Menu Principal";
	
	/// <summary>
	/// Static copies read through the getters below. If several menus wake, the last Awake
	/// overwrites them.
	/// </summary>
	private static string vJogo;
	private static int nVersao;
	private static MenuPrincipal instancia;
	
	public static string GetVersaoDoJogo() {
		return vJogo;	
	}
	
	public static int GetNumeroVersao() {
		return nVersao;	
	}
	

	public static MenuPrincipal GetInstance () {
		return instancia;
	}

	
	public virtual void Awake () {

		vJogo = versaoDoJogo;
		nVersao = numeroDaVersao;
		
		// FindObjectOfType returns null when no such object exists. Later null checks then skip
		// transportes and menuVisual.
		gameManager = (GameManager)FindObjectOfType (typeof(GameManager));
		playerStatus = (PlayerStatus)FindObjectOfType (typeof(PlayerStatus));
		transportes = (MenuTransportes)FindObjectOfType (typeof(MenuTransportes));
		menuVisual = (CustomizarQualario)FindObjectOfType (typeof(CustomizarQualario));

		instancia = this;
	}
	
	
	public virtual void Start () {
		if (Anuncios.TemHelper())
			Anuncios.SolicitarBanner ();

		if (Application.platform == RuntimePlatform.IPhonePlayer)
			GameCenterHelper.Setup ();
	
		// On a retry the menu is bypassed and play begins in the first frame.
		if (GameManager.TentouDeNovo ())
			IniciarJogo ();
		
	}
	
	public virtual void IniciarJogo () {
		scriptCamera.Finalizar ();
		gameManager.Iniciar ();
		
		if (transportes)
			Destroy (transportes);
		
		if (menuOptions)
			Destroy (menuOptions);

		if (menuCreditos)
			Destroy (menuCreditos);

		if (menuStats)
			Destroy (menuStats);
		
		if (menuConquistas)
			Destroy (menuConquistas);

		if (menuVisual)
			Destroy (menuVisual);

		// On a retry this component is destroyed two seconds later instead of at once. Either way,
		// OnDestroy then removes the store's GameObject.
		if (GameManager.TentouDeNovo ())
			Destroy (this, 2);
		else
			Destroy (this);
	}
	

	public virtual void SairDoJogo () {	
		msgDeSair = true;		
	}
	
	public virtual void NaoSairDoJogo () {
		msgDeSair = false;
	}
	
	/// <summary>
	/// Sets saindo and lets two frames pass before quitting, so code that reads saindo gets a frame
	/// to react. Must be started as a coroutine.
	/// </summary>
	public virtual IEnumerator SairDoJogoImediatamente () {
		saindo = true;
		yield return null;
		yield return null;
		Application.Quit();
	}
	
	public virtual void AbrirLoja () {
		if (loja)
			loja.enabled = true;
	}
	
	public virtual void AbrirLojaEspecifica (int tipoLoja) {
		loja.SetTipo (tipoLoja);
		AbrirLoja ();
	}
	
	/// <summary>
	/// Reopening enables the existing component, and the first open adds a GUI component.
	/// Transportes and Visual are only enabled if Awake found them. An unknown key still marks a
	/// sub-menu open and plays the click.
	/// </summary>
	public virtual void AbrirSubMenu (string menu) {
		
		subMenuAberto = true;
		Utilidades.SomDeClique();
		
		switch (menu) {
			case "MenuTransportes":
				if (transportes)
					transportes.enabled = true;
				break;
			
			case "MenuOptions":
				if (menuOptions)
					menuOptions.enabled = true;
				else
					menuOptions = (GUIMenuOptions) gameObject.AddComponent (typeof (GUIMenuOptions));
				break;
			
			case "MenuStats":
				if (menuStats)
					menuStats.enabled = true;
				else
					menuStats = (GUIMenuStats) gameObject.AddComponent (typeof (GUIMenuStats));
				break;
				
			case "MenuCreditos":
				if (menuCreditos)
					menuCreditos.enabled = true;
				else
					menuCreditos = (GUIMenuCreditos) gameObject.AddComponent (typeof (GUIMenuCreditos));
				break;
				
			case "MenuConquistas":
				if (menuConquistas)
					menuConquistas.enabled = true;
				else
					menuConquistas = (GUIMenuConquistas) gameObject.AddComponent (typeof (GUIMenuConquistas));
				break;
			
			case "MenuVisual":
				if (menuVisual)
					menuVisual.enabled = true;
				break;
		}
	}
	
	/// <summary>
	/// Destroys the store's whole GameObject, not just the component.
	/// </summary>
	public virtual void OnDestroy () {
		if (loja) {
			Destroy (loja.gameObject);
		}
	}

	public virtual bool TemSubMenuAberto () {
		return subMenuAberto;
	}
	
	public virtual void FecharSubMenu () {
		Utilidades.SomDeClique();
		subMenuAberto = false;
	}
	
	public virtual void MaisJogos () {
		
		string link = "http://www.jogos.example/";

		if (link != string.Empty)
			Application.OpenURL (link);
			
		AnalyticsHelper.SendEvent (analyticsTag, "Botões","Clique","Mais Jogos");
	}
	
	public virtual IEnumerator AvaliarJogo () {
		
		// Marks the game as rated and saves before the store page opens. The URL opens one frame
		// later, so this must run as a coroutine.
		PlayerInfo.GetPlayerInfo ().jogoAvaliado = true;
		PlayerInfo.GetPlayerInfo ().Salvar (true);
			
		string link = "http://www.jogos.example/";
		
		link = "psns:browse?product=YOUR_PRODUCT_ID";

		if (link != string.Empty) {
			yield return null;
			Application.OpenURL (link);
		}
			
		AnalyticsHelper.SendEvent (analyticsTag, "Botões","Clique","Avaliar Jogo");
		
	}
	
	public virtual void RemoverAnuncios (){
		AbrirLojaEspecifica (1);
	}
	
	public virtual void DesbloquearVisual (){
		AbrirLojaEspecifica (2);
	}
	
	
	//SOCIAL
	public virtual void RecebeuLeaderboard (string msg) {
		// Success and failure both move on to the next leaderboard, so one failed board does not
		// stall the sync.
		int pontos = int.Parse (msg);
		GameCenterHelper.SincronizarProximoPlacar ();
	}
	
	public virtual void NaoRecebeuLeaderboard (string msg) {
		GameCenterHelper.SincronizarProximoPlacar ();
	}
	public virtual void RecebeuAchievements (string msg) {
		// Passes the raw message straight to the achievement system for syncing.
		SistemaConquistas.SincronizarConquistas (msg);
	
	}
	public virtual void NaoRecebeuAchievements (string msg) {}

	
	
	//SAVE GAME
	public virtual void CarregouSaveGame (string msg) {
		
	}
	
	public virtual void ErroAoCarregarSaveGame (string msg) {
		
	}
}
