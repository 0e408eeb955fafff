/*
 * Plays the particle burst and sound the first time a Player-tagged collider enters; iniciou
 * blocks any later repeat.
 */
using System;
using UnityEngine;

[Serializable]
public class ExplosaoDeInicioDeJogo : MonoBehaviour {
	
	public ParticleEmitter particulas;
	private bool iniciou;

	public virtual void OnTriggerEnter (Collider c) {
		if (iniciou)
			return;
		if (c.gameObject.tag == "Player") {
			iniciou = true;
			AtivarParticulas ();
		}
	}
	
	public virtual void AtivarParticulas () {
		particulas.emit = true;
		this.audio.Play ();
	}
}
