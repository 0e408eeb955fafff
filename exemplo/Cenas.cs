// The example's scene builders: the objects and inspector fields that the engine's scene files
// would hold, and the start that the engine and the device would make.
using System;
using System.Linq;
using UnityEngine;

public static class Cenas
{
	/// <summary>
	/// A start: the engine's settings, the scenes registered, the first scene loaded and the
	/// device's language handed to the game.
	/// </summary>
	public static void Iniciar(string dados = null, string plataforma = null, string dispositivo = null, bool gamepad = false, string idioma = null)
	{
		// Every argument is optional: with none, the start is a Windows PC with no gamepad and no
		// language sent, and dados is assigned before Reiniciar even when null.
		Motor.ArquivoPrefs = dados;
		Motor.Reiniciar();
		// A platform name that is not a RuntimePlatform member makes Enum.Parse throw, so the
		// start stops here.
		Motor.Plataforma = plataforma == null ? RuntimePlatform.WindowsPlayer : (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), plataforma);
		Motor.ModeloDispositivo = dispositivo ?? "PC";
		// The gamepad option becomes one joystick named Gamepad; without it the list is empty, not
		// null.
		Motor.Joysticks = gamepad ? new System.Collections.Generic.List<string> { "Gamepad" } : new System.Collections.Generic.List<string>();
		Compras.ServicoDeCompras.Reiniciar();
		// Both builders are registered before the first load names one of them.
		Motor.RegistrarCena("carregando", Carregando);
		Motor.RegistrarCena("jogo", Jogo);
		Motor.CarregarCena("carregando");
		// Only the first two letters are sent, so a LANG of pt_BR.UTF-8 becomes pt; the message
		// goes to the IdiomaHelper object that Carregando creates, and a value shorter than two
		// letters sends nothing.
		if (!string.IsNullOrEmpty(idioma) && idioma.Length >= 2)
			GameObject.Find("IdiomaHelper").SendMessage("AlterarIdioma", idioma.Substring(0, 2));
	}

	/// <summary>
	/// Typed form of AddComponent(Type): it adds a T to go and returns it cast, so each builder can
	/// set the new component's fields right away.
	/// </summary>
	static T Adicionar<T>(GameObject go) where T : Component
	{
		return (T)go.AddComponent(typeof(T));
	}

	/// <summary>
	/// The loading scene: the running figure and one ad image are wired into the loading screen's
	/// fields, next to the Anuncios and IdiomaHelper objects.
	/// </summary>
	static void Carregando()
	{
		GameObject qualario = new GameObject("qualarioCorrendo");
		Adicionar<Animation>(qualario);
		GUITelaDeLoading tela = Adicionar<GUITelaDeLoading>(new GameObject("TelaDeLoading"));
		tela.qualarioCorrendo = qualario;
		tela.textoGUI = Adicionar<GUIText>(new GameObject("TextoCarregando"));
		tela.imgsAnuncios = new GUITexture[] { Adicionar<GUITexture>(new GameObject("ImagemAnuncio")) };
		Adicionar<Anuncios>(new GameObject("Anuncios"));
		Adicionar<IdiomaHelper>(new GameObject("IdiomaHelper"));
	}

	/// <summary>
	/// Every asset under the folder must be a GameObject, or the cast throws; one without a
	/// VisualDoQualario leaves null in its slot of the array.
	/// </summary>
	static VisualDoQualario[] Visuais(string pasta)
	{
		return Resources.LoadAll(pasta).Select(o => (VisualDoQualario)((GameObject)o).GetComponent(typeof(VisualDoQualario))).ToArray();
	}

	static void Jogo()
	{
		// The menu first, so that its Update runs before the sub-menus that close on Back.
		GameObject menu = new GameObject("Menu");
		MenuPrincipal menuPrincipal = Adicionar<MenuPrincipal>(menu);
		menuPrincipal.versaoDoJogo = "1.0";
		menuPrincipal.numeroDaVersao = 1;
		GUITransportes transportes = Adicionar<GUITransportes>(menu);
		// The camel menu shares the Menu object but starts disabled.
		Adicionar<MenuCustomizarCamelo>(menu).enabled = false;

		GameObject loja = new GameObject("Loja");
		menuPrincipal.loja = Adicionar<GUILoja>(loja);
		menuPrincipal.loja.enabled = false;

		GameObject jogador = new GameObject("Qualario");
		// The capsule is 1.8 high around a centre at y 0.9, so its bottom rests at y 0.
		jogador.transform.position = new Vector3(0, 0.9f, 0);
		CapsuleCollider colisor = Adicionar<CapsuleCollider>(jogador);
		colisor.height = 1.8f;
		colisor.radius = 0.3f;
		Rigidbody corpo = Adicionar<Rigidbody>(jogador);
		corpo.mass = 4;
		GameObject modelo = new GameObject("qualario");
		modelo.transform.parent = jogador.transform;
		Animation animacoes = Adicionar<Animation>(modelo);
		SkinnedMeshRenderer malha = Adicionar<SkinnedMeshRenderer>(modelo);
		GameObject cabeca = new GameObject("cabeca");
		cabeca.transform.parent = modelo.transform;
		cabeca.transform.localPosition = new Vector3(0, 0.8f, 0);
		PlayerVisual visual = Adicionar<PlayerVisual>(jogador);
		visual.cabeca = cabeca.transform;
		visual.mesh = malha;
		Adicionar<AudioSource>(jogador);
		Adicionar<FalasQualario>(jogador);

		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(2, 2, -10);
		Adicionar<Camera>(camera);
		CameraNoMenu cameraNoMenu = Adicionar<CameraNoMenu>(camera);
		menuPrincipal.scriptCamera = cameraNoMenu;
		// Both camera scripts sit on one object, so CameraNoMenu.Finalizar finds this disabled
		// CameraPlataforma by GetComponent; it follows the player's Rigidbody.
		CameraPlataforma cameraPlataforma = Adicionar<CameraPlataforma>(camera);
		cameraPlataforma.alvo = corpo;
		cameraPlataforma.enabled = false;
		GUIMenuVisual menuVisual = Adicionar<GUIMenuVisual>(camera);
		menuVisual.enabled = false;
		menuVisual.cabecaDoQualario = cabeca.transform;
		menuVisual.meshDoQualario = malha;
		menuVisual.coberturas = Visuais("PartesQualario/Coberturas");
		menuVisual.roupas = Visuais("PartesQualario/Roupas");
		menuVisual.cameraDoMenu = cameraNoMenu;
		menuVisual.animacoesQualario = animacoes;
		menuVisual.btCoberturas = new Texture2D();
		menuVisual.btRoupas = new Texture2D();
		// As a child of the camera, the Destruidor moves with it, 20 units to its left and 10
		// ahead.
		GameObject destruidor = new GameObject("Destruidor");
		destruidor.transform.parent = camera.transform;
		destruidor.transform.localPosition = new Vector3(-20, 0, 10);
		Adicionar<Destruidor>(destruidor);

		GameObject cameraTransportes = new GameObject("Camera Transportes");
		cameraTransportes.transform.position = new Vector3(-10, -9, -5);
		transportes.cameraTransportes = Adicionar<Camera>(cameraTransportes);
		transportes.cameraTransportes.enabled = false;
		transportes.grupoTransportes = new GameObject("Grupo Transportes");

		GameObject sombra = new GameObject("Sombra");
		Adicionar<SombraDoJogador>(sombra).jogador = jogador.transform;
		GameObject explosao = new GameObject("Explosao");
		explosao.transform.position = new Vector3(0, 0.5f, 0);
		Adicionar<ExplosaoDeInicioDeJogo>(explosao).particulas = Adicionar<ParticleEmitter>(explosao);

		// GameManager.Iniciar adds the vehicle controller to jogador, then activates and enables
		// menuInGame, which starts disabled here.
		GameObject gerente = new GameObject("GameManager");
		Adicionar<PlayerStatus>(gerente);
		GameManager gameManager = Adicionar<GameManager>(gerente);
		gameManager.jogador = jogador;
		Adicionar<Dicas>(gerente);
		gameManager.menuInGame = Adicionar<GUIMenuInGame>(new GameObject("MenuInGame"));
		gameManager.menuInGame.enabled = false;
	}
}
