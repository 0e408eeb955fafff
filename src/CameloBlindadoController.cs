using UnityEngine;

/// <summary>
/// The armoured camel: the camel with its equipped parts, which CustomizacoesCamelo on its prefab
/// puts on.
/// </summary>
[System.Serializable]
public class CameloBlindadoController : CameloController
{
	public override void Awake ()
	{
		prefab = Resources.Load("Transportes/CameloBlindado") as GameObject;
	}
}
