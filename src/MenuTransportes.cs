/*
 * Shows a shop of transports that the player can browse, buy, choose as default and customize. On
 * the first enable it reads the list from an XML resource and spawns each prefab in a row under
 * grupoTransportes. It removes each model's audio and its "Dica" child, then centres
 * cameraTransportes on the player's default transport. Browsing only pans the camera along x to
 * the selected model. Purchases and selections go to PlayerInfo, send an analytics event and save.
 * Customization is handed to a MenuCustomizarCamelo found in the scene.
 */
using UnityEngine;
using System.Xml;

[System.Serializable]
public class MenuTransportes : SubMenuPrincipal
{
	protected bool customizando;
	protected MenuCustomizarCamelo menuCustomizar;
	protected int indiceTransporte;
	protected Transporte transporteVisualizado; 
	protected Transporte[] transportes;
	protected TextosTransportes textosTransportes;
	protected bool carregandoTransportes;
	public Camera cameraTransportes;
	public GameObject grupoTransportes;
	protected string analyticsTag = "Menu Transportes";

	public override void Awake()
	{
		base.Awake();
		// The text component is added at runtime and, like the menu, stays off until the menu is
		// enabled.
		textosTransportes = (TextosTransportes) gameObject.AddComponent(typeof(TextosTransportes));
		textosTransportes.enabled = false;
		this.enabled = false;
	}
	
	public override void OnEnable()
	{
		base.OnEnable();
		cameraTransportes.enabled = true;
		textosTransportes.enabled = true;
		carregandoTransportes = true;
		
		
		// The list and its models are built only once per component. Later enables reuse them.
		if(transportes == null) {
			transportes = GetTransportes();
		
			// Models are placed 20 units apart starting at x = -10 (-10, 10, 30, ...), so each one
			// sits at its own camera stop.
			float posX = -10;
			for (int i = 0; i < transportes.Length; i++) {
				transportes[i].instanciaLoja = (GameObject) Instantiate(Resources.Load(transportes[i].prefab) as GameObject, new Vector3(posX,-10,0),Quaternion.identity);
				transportes[i].instanciaLoja.transform.parent = grupoTransportes.transform;
				Quaternion rot = transportes[i].instanciaLoja.transform.rotation;
				Vector3 vet = rot.eulerAngles;
				// yLoja from the XML becomes the model's Y rotation in degrees. Setting
				// eulerAngles on the copy rebuilds the quaternion.
				vet.y = transportes[i].yLoja;
				rot.eulerAngles = vet; // converte de euler pra quart e permite a edição do rotation
				transportes[i].instanciaLoja.transform.rotation = rot;
				
				Vector3 localPos = transportes[i].instanciaLoja.transform.localPosition;
				localPos.y = transportes[i].yPosLoja;
				transportes[i].instanciaLoja.transform.localPosition = localPos;
				
				// Position is re-read after the y change, and z is fixed at 3 relative to
				// grupoTransportes.
				Vector3 locPos = transportes[i].instanciaLoja.transform.localPosition;
				locPos.z = 3;
				transportes[i].instanciaLoja.transform.localPosition = locPos;
				
				if(transportes[i].instanciaLoja.audio) {
					Destroy(transportes[i].instanciaLoja.audio);
				}
				
				Transform transporteTransform = transportes[i].instanciaLoja.transform.FindChild("Dica");
				if(transporteTransform) {
					Destroy(transporteTransform.gameObject);
				}
				
				posX += 20;
			}
		}
		
		int k = 0;
		// Searches for the player's default transport by codigo. An empty code skips the search.
		if(playerInfo.GetTransportePadrao().codigo != string.Empty) {
			for (k = 0; k < transportes.Length; k++) {
				if(playerInfo.GetTransportePadrao().codigo == transportes[k].codigo) {
					transporteVisualizado = transportes[k];
					indiceTransporte = k;
					break;
				}
			}
		}
		
		// Index 0 is used only while no transport has been shown yet. On a later enable with no
		// match, the previous transporteVisualizado is kept.
		if(transporteVisualizado == null) {
			indiceTransporte = 0;
			transporteVisualizado = transportes[indiceTransporte];
		}
		
		// Only x follows the model, and the camera keeps its own y and z.
		Vector3 pos = cameraTransportes.transform.position;
		pos.x = transporteVisualizado.instanciaLoja.transform.position.x;
		cameraTransportes.transform.position = pos;
		
		carregandoTransportes = false;
	}
	
	public virtual void TransporteAnterior()
	{
		// Clamped, with no wrap. At either end the camera is still re-aimed and the sound still
		// plays.
		if(indiceTransporte > 0) indiceTransporte--;
	
		AtualizarTransporteVisualizado(transportes[indiceTransporte]);
	}
	
	public virtual void ProximoTransporte()
	{
		if(indiceTransporte < transportes.Length - 1) indiceTransporte++;
		
		AtualizarTransporteVisualizado(transportes[indiceTransporte]);
	}
	
	public virtual void AtualizarTransporteVisualizado(Transporte t)
	{			
		Utilidades.SomDeAlternarBotoes();
	
		transporteVisualizado = t;
		Vector3 pos = cameraTransportes.transform.position;
		pos.x = transporteVisualizado.instanciaLoja.transform.position.x;
		cameraTransportes.transform.position = pos;
	}
	
	public virtual void ComprarTransporte(Transporte t)
	{
		Utilidades.SomDeComprar();
		
		// The transport is recorded as acquired and its price is taken from the coins. The player
		// status is then reloaded and the data saved.
		playerInfo.AddTransporteAdquirido(t.codigo);
		playerInfo.RemoveMoedas(t.preco);
		AnalyticsHelper.SendEvent(analyticsTag, "Selecionar Transporte", "Comprar", t.labelAnalytics);
		playerInfo.GetPlayerStatus().CarregarDados();
		playerInfo.Salvar(false);
	}
	
	public virtual void EscolherTransporte(Transporte t)
	{
		Utilidades.SomDeEquipar();
		
		playerInfo.SetTransportePadrao(t);
		AnalyticsHelper.SendEvent(analyticsTag, "Selecionar Transporte", "Montar", t.labelAnalytics);
		playerInfo.Salvar(false);
	}
	
	public virtual void Customizar(GameObject ca)
	{
		customizando = true;
		
		Utilidades.SomDeClique();
		
		if(menuCustomizar == null) {
			// The menu is looked up in the scene on first use and then cached.
			menuCustomizar = (MenuCustomizarCamelo) FindObjectOfType(typeof(MenuCustomizarCamelo));
		}
		menuCustomizar.SetCameloBlindado(ca);
		menuCustomizar.enabled = true;
	}
	
	public virtual void TerminarCustomizacao()
	{
		// When the customization menu is on its skip-level screen, only that screen closes and
		// customizando stays true.
		if(menuCustomizar.PulandoNivel()) {
			menuCustomizar.FecharTelaPularNivel();
		} else {
			menuCustomizar.Fechar();
			
			Utilidades.SomDeClique();
	
			customizando = false;
		}
	}
	
	Transporte[] GetTransportes()
	{			
		Transporte[] transportes = null;
		// Builds one Transporte for each node named Transporte, in file order, and that order is
		// the left-to-right display order. Prefab names get a "Transportes/" prefix for
		// Resources.Load. A missing asset prints a message and returns null.
		TextAsset xmlTextAsset = Resources.Load("XML/transportes") as TextAsset;
		if (xmlTextAsset != null){ // verifica se tem o txt no caminho informado
			XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(xmlTextAsset.text));
			
			UnityScript.Lang.Array t = new UnityScript.Lang.Array();
			while (reader.Read()){
				if (reader.Name == "Transporte") {
					Transporte _t = new Transporte();
					_t.codigo = reader.GetAttribute("codigo");
					_t.preco = UnityScript.Lang.UnityBuiltins.parseInt(reader.GetAttribute("preco"));
					_t.customizavel =  bool.Parse(reader.GetAttribute("customizavel"));
					_t.prefab = "Transportes/" + reader.GetAttribute("prefab");
					_t.SetClasseControlador(reader.GetAttribute("controlador"));
					_t.yLoja = UnityScript.Lang.UnityBuiltins.parseInt(reader.GetAttribute("yloja"));
					_t.yPosLoja = UnityScript.Lang.UnityBuiltins.parseFloat(reader.GetAttribute("yPosLoja"));
					_t.labelAnalytics = reader.GetAttribute("labelAnalytics");
					t.Push(_t);
				}
			}
			transportes = (Transporte[]) t.ToBuiltin(typeof(Transporte));
		} else {
			print("lista de transportes nao disponivel");
		}	
		return transportes;
	}
	
	public virtual void OnDisable()
	{
		// Only the text is hidden here, and the camera is switched off in Fechar.
		textosTransportes.enabled = false;
	}
	
	public override void Fechar()
	{
		cameraTransportes.enabled = false;
		base.Fechar();
	}
	
	public virtual void OnDestroy() 
	{
		if(textosTransportes) Destroy(textosTransportes);
		// Destroying the group also removes every model spawned in OnEnable.
		Destroy(grupoTransportes);
	}
}
