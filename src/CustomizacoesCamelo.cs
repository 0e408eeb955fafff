using UnityEngine;

[System.Serializable]
public class CustomizacoesCamelo : MonoBehaviour {
	public Transform slotArma;
	public SkinnedMeshRenderer meshCamelo;
	
	private ArmaCamelo arma;
	private EspecialCamelo especialCamelo;
	private ArmaduraCamelo armadura;
	
	//Ciclo de vida dos objetos
    void Awake () { //vai pegar essas infos do qualario
        // Order matters: the weapon needs slotArma, and the armour overwrites the shared material,
        // so every renderer using that material changes too.
        SetArma(CameloBlindado.GetCameloBlindado().GetPartePrefab(TipoDeParteCamelo.ARMA));
        SetAndGetResistencia(CameloBlindado.GetCameloBlindado().GetPartePrefab(TipoDeParteCamelo.ARMADURA));
        SetEspecial(CameloBlindado.GetCameloBlindado().GetPartePrefab(TipoDeParteCamelo.ESPECIAL));
    }
	
	public int GetResistencia() {
		return armadura.resistencia;
	}
	
	/// <summary>
	/// Throws if the prefab has no ArmaduraCamelo; GetResistencia also fails until this has run.
	/// </summary>
	public int SetAndGetResistencia(GameObject _a) {
		armadura = (ArmaduraCamelo) _a.GetComponent(typeof(ArmaduraCamelo));
		meshCamelo.sharedMaterial = armadura.materialDaArmadura;
		return armadura.resistencia;
	}
	
	public void SetArma(GameObject _a) {
		//seguindo em frente vamos instanciar a arma da seleçã0 na cena
		GameObject _arma = (GameObject) Instantiate(_a, slotArma.position, slotArma.rotation); //posiço do slot, e rotação tbm
        _arma.transform.parent = slotArma;
        //E aqui colocamos o arma camel instanciado o GetComponent na variavel
        arma = (ArmaCamelo) _arma.GetComponent(typeof(ArmaCamelo));
    }
	
	
	public ArmaCamelo GetArma() {
		return arma;
	}
	//Sistema de seleçao de especial
	public void SetEspecial(GameObject _e) {
        //e aqui é a mesma coisa
        GameObject _especial = (GameObject)Instantiate(_e, transform.position, transform.rotation);
        // Parented to the camel so the special follows it and is destroyed with it.
        _especial.transform.parent = transform;
        especialCamelo = (EspecialCamelo)_especial.GetComponent(typeof(EspecialCamelo));
    }
}
