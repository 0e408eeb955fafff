/*
 * Base for main-menu sub-screens. Awake finds MenuPrincipal on the same object, or else in the
 * scene, and caches the player info and status. OnEnable fills them in again if they are still
 * null. Fechar disables the sub-menu and tells MenuPrincipal to close it. The other virtual
 * methods are empty hooks.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SubMenuPrincipal : MonoBehaviour
{
	protected MenuPrincipal menuPrincipal;
	protected PlayerInfo playerInfo;
	protected PlayerStatus playerStatus;
	
	public virtual void Awake()
	{
		menuPrincipal = (MenuPrincipal) GetComponent(typeof(MenuPrincipal)); 
		if(!menuPrincipal) menuPrincipal = (MenuPrincipal) FindObjectOfType(typeof(MenuPrincipal)); 
		playerInfo = PlayerInfo.GetPlayerInfo();
		playerStatus = playerInfo.GetPlayerStatus();
	}
	
	public virtual void OnEnable()
	{
		if(playerInfo == null) playerInfo = PlayerInfo.GetPlayerInfo();
		if(playerStatus == null) playerStatus = playerInfo.GetPlayerStatus();
	}

	public virtual void Start() {}
	public virtual void Update() {}
	public virtual void OnGUI() {}
	public virtual void OuyaGUI() {}
	public virtual void OnDisable() {}
	public virtual void OnDestroy() {}
	public virtual IEnumerator AcionarBotao(string _bt) { yield break; }
	protected virtual void AbrirSocial() {}

	public virtual void Fechar()
	{
		this.enabled = false;
		menuPrincipal.FecharSubMenu();
	}
}
