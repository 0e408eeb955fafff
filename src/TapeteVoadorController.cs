/*
 * Flying carpet vehicle. Start shapes the collider and attaches the carpet mesh 1 unit lower,
 * turned to y = 90. Holding input lifts the player with a force of 80 below y = 11. Update ties
 * the animation speeds of the carpet and the character to horizontal speed, and ties the sound to
 * height.
 */
using UnityEngine;

[System.Serializable]
public class TapeteVoadorController : PlayerController
{
    public override void Start () 
	{
		CapsuleCollider col = gameObject.GetComponent("CapsuleCollider") as CapsuleCollider;
		col.center = new Vector3(0f, -0.26f, 0);
		col.radius = 0.3f;
		col.height = 1.78f;
		
        GameObject tapete = Resources.Load("Transportes/TapeteVoador") as GameObject;
		meshTransporte = Instantiate(tapete, transform.position, Quaternion.identity) as GameObject;
		meshTransporte.transform.parent = transform;
		float positionY = meshTransporte.transform.position.y - 1;
		meshTransporte.transform.position = new Vector3(meshTransporte.transform.position.x, positionY, meshTransporte.transform.position.z);
		Quaternion rotacao = meshTransporte.transform.rotation;
		Vector3 angulos = rotacao.eulerAngles;
		angulos.y = 90;
		rotacao.eulerAngles = angulos;
		meshTransporte.transform.rotation = rotacao;
		
		base.Start();
    }
	
	public override void Animar ()
	{
		meshPersonagem.animation.CrossFade("no_tapete");
	}
	
	public virtual void FixedUpdate ()
	{
		if(controlavel && GetInput())
			Voar();
		
		// Braking falls at 30 makes the carpet glide down; unlike the skate, it has no floor push.
		if (rigidbody.velocity.y < 0)
			rigidbody.AddForce(Vector3.up * 30);
	}
	
	public override void Update ()
	{
		meshTransporte.animation["voando"].speed = (rigidbody.velocity.x/10) + 0.5f;
		meshPersonagem.animation["no_tapete"].speed = (rigidbody.velocity.x/10) + 0.5f;
		// Volume scales with height, so y = 12 gives full volume.
		meshTransporte.audio.volume = transform.position.y / 12;
	}
	
	
	private void Voar ()
	{
		if(this.transform.position.y < 11)
			rigidbody.AddForce(Vector3.up * 80);
	}
}
