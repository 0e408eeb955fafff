/*
 * At Start, sets the inherited AtrairMoedas state: the grandparent as alvo, a radius-8 trigger
 * sphere, a 100-slot objetosAtraidos buffer and atrair on. Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class TransporteAtraiMoedas : AtrairMoedas {
	
	public override void Start () {
		Iniciar ();
	}
	
	public override void Iniciar () {
		alvo = this.gameObject.transform.parent.gameObject.transform.parent.gameObject;
		SphereCollider sp = (SphereCollider) this.gameObject.AddComponent (typeof(SphereCollider));
		sp.isTrigger = true;
		sp.radius = 8;
		objetosAtraidos = new GameObject[100];
		indiceObjetos = 0;
		atrair = true;
	}
	
	public override void Update () {
	}
}
