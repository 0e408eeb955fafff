using UnityEngine;
using System.Collections;

/// <summary>
/// The pause menu of a run: pausing, the audio and vibration options, quitting and the in-game
/// store. GUIMenuInGame draws it.
/// </summary>
[System.Serializable]
public class MenuInGame : MonoBehaviour
{
	protected bool desistindo;
	protected bool desistiu;
	protected Opcoes opcoes;
	
	private static bool pausado;
	
	private GameManager gameManager;
	private GUILojaInGame loja;
	
	public static bool Pausado ()
	{
		return pausado;
	}
	
	public virtual void Awake ()
	{
		pausado = false;
		opcoes = Opcoes.GetOpcoes();
		gameManager = (GameManager)FindObjectOfType(typeof(GameManager));
	}
	
	public virtual void Start () {}
	public virtual void Update () {}
	public virtual void OnGUI () {}
	public virtual void OuyaGUI () {}
	public virtual void BotaoPause (string label) {}
	public virtual IEnumerator AcionarBotao (string _bt) { yield break; }
	
	public virtual void PauseToggle ()
	{
		pausado = !pausado;
		// The pause opens on its first button, whatever the last menu left selected.
		if (pausado)
			GUIGamepad.ZerarIndice();
		// A hint on screen keeps the run waiting after the pause ends.
		Time.timeScale = (pausado || Dicas.TemDica()) ? 0 : 1;
	}
	
	public virtual void AudioToggle ()
	{
		opcoes.SetAudio(!opcoes.GetAudio());
		PlayerInfo.GetPlayerInfo().Salvar(true);
	}
	
	public virtual void VibrarToggle ()
	{
		opcoes.SetVibrar(!opcoes.GetVibrar());
		PlayerInfo.GetPlayerInfo().Salvar(true);
	}
	
	public virtual void Desistir ()
	{
		desistindo = true;
	}
	
	public virtual void CancelarDesistencia ()
	{
		desistindo = false;
	}
	
	public virtual IEnumerator SairDaPartida ()
	{
		desistiu = true;
		if (pausado)
			PauseToggle();
		gameManager.Encerrar();
		yield break;
	}
	
	public virtual void AbrirLoja ()
	{
		if (loja)
			loja.enabled = true;
		else
		{
			loja = (GUILojaInGame)gameObject.AddComponent(typeof(GUILojaInGame));
			loja.SetMenuInGame(this);
		}
	}
}
