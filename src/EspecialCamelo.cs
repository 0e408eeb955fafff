/*
 * Turns a camel special on or off by toggling the referenced component.
 */
using UnityEngine;

[System.Serializable]
public class EspecialCamelo : ParteCamelo {
	public MonoBehaviour classeEspecial;

	public void DesativaEspecial() {
		classeEspecial.enabled = false;
	}
	
	public void AtivarEspecial(){
		
		classeEspecial.enabled = true;
	}
}
