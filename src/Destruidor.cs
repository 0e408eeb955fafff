/*
 * Trigger volume that clears out whatever enters it, based on tag. Collectibles are deactivated,
 * and obstacles are handed to their Obstaculo component's Desativar. Scenery is destroyed only
 * when destruirCenario is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Destruidor : MonoBehaviour {
	
	public bool destruirCenario;
	private Obstaculo obstaculo;
	
	public virtual void OnTriggerEnter (Collider c) {
		if (c.gameObject.tag == "Cenario") {
			if (destruirCenario)
				DestruirObjetos (c.gameObject);
		} else if (c.gameObject.tag == "Moeda" || c.gameObject.tag == "Esmeralda" || c.gameObject.tag == "CaixaSurpresa" || c.gameObject.tag == "Latifa") {
			c.gameObject.SetActive (false);
		} else if (c.gameObject.tag == "Obstaculo") {
			obstaculo = (Obstaculo) c.gameObject.GetComponent (typeof(Obstaculo));
			if (obstaculo)
				obstaculo.Desativar ();
		} else if (c.gameObject.transform.parent) {
			if (c.gameObject.transform.parent.gameObject.tag == "Obstaculo") {
				obstaculo = (Obstaculo) c.gameObject.transform.parent.gameObject.GetComponent (typeof(Obstaculo));
				if (obstaculo)
					obstaculo.Desativar ();
			}
		} else {
			// Reached only by parentless objects, so DestruirObjetos destroys the object itself.
			DestruirObjetos (c.gameObject);
		}
	}
	
	/// <summary>
	/// Destroys the parent when there is one, so a child collider removes its whole group.
	/// </summary>
	public virtual void DestruirObjetos (GameObject go) {
		Transform p = go.transform.parent;
		if (p)
			UnityEngine.Object.Destroy (p.gameObject);
		else
			UnityEngine.Object.Destroy (go);
	}
}
