using UnityEngine;

/// <summary>
/// The hint shown when a run starts, for the vehicle ridden. The run waits while it shows.
/// </summary>
[System.Serializable]
public class Dicas : MonoBehaviour
{
	private static bool temDica;
	
	private TextosDicas textosDicas;
	private CodigoDicas codigoDica;
	private GUIRects guiRects;
	private GUISkin guiSkin;
	private Textos textos;
	private int quadroDaDica;
	
	public static bool TemDica ()
	{
		return temDica;
	}
	
	public virtual void Awake ()
	{
		temDica = false;
		textosDicas = (TextosDicas)gameObject.AddComponent(typeof(TextosDicas));
	}
	
	/// <summary>
	/// Shows the hint of the vehicle whose controller is named, when hints are on in the options.
	/// The flying board has none.
	/// </summary>
	public virtual void MostrarDica (string nomeControlador)
	{
		if (!Opcoes.GetOpcoes().GetDicas())
			return;
		
		switch (nomeControlador)
		{
			case "QualarioController": codigoDica = CodigoDicas.PULO_RAPIDO; break;
			case "CameloController": codigoDica = CodigoDicas.CAMELO; break;
			case "CameloBlindadoController": codigoDica = CodigoDicas.CAMELO_CUSTOM; break;
			case "TapeteVoadorController": codigoDica = CodigoDicas.TAPETE; break;
			case "NuvemController": codigoDica = CodigoDicas.NUVEM; break;
			case "KibeTunadoController": codigoDica = CodigoDicas.KIBETUNADO; break;
			case "EsfihaController": codigoDica = CodigoDicas.ESFIHA; break;
			default: return;
		}
		
		guiRects = GUIRects.GetInstance();
		guiSkin = Resources.Load("Skins/Interface") as GUISkin;
		textos = Textos.GetInstance();
		temDica = true;
		quadroDaDica = Time.frameCount;
		Time.timeScale = 0;
	}
	
	public virtual void FecharDica ()
	{
		temDica = false;
		Time.timeScale = MenuInGame.Pausado() ? 0 : 1;
	}
	
	public virtual void Update ()
	{
		// The press that started the run (Jump on the menu, with a gamepad) does not close it.
		if (temDica && Time.frameCount > quadroDaDica && (Input.GetButtonDown("Jump") || Input.GetKeyDown(KeyCode.Space)))
			FecharDica();
	}
	
	public virtual void OnGUI ()
	{
		if (!temDica)
			return;
		
		GUI.matrix = guiRects.matrix;
		if (guiSkin) GUI.skin = guiSkin;
		
		// The box is 962x594 in both layouts.
		GUI.BeginGroup(guiRects.grBoxDicas);
			GUI.Box(new Rect(0, 0, 962, 594), "", "boxBgTransparente");
			GUI.Label(new Rect(0, 40, 962, 80), textos.GetTexto(TextosEnum.DICA) + ": " + textosDicas.GetTitulo(codigoDica), "textoGrandeCentro");
			GUI.Label(new Rect(60, 150, 842, 294), textosDicas.GetTexto(codigoDica), "textoNormalCentro");
			if (GUI.Button(new Rect(352, 460, 257, 94), "OK", "botao"))
			{
				Utilidades.SomDeClique();
				FecharDica();
			}
		GUI.EndGroup();
	}
	
	public virtual void OnDestroy ()
	{
		temDica = false;
	}
}
