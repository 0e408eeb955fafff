/*
 * Flying skateboard vehicle. Start shapes the collider and attaches the skate mesh 1 unit lower,
 * turned to y = 90 with its animation stopped. Holding input lifts the player below y = 11, and
 * other forces brake falls and push it back up near the ground.
 */
using UnityEngine;

[System.Serializable]
public class SkateVoadorController : PlayerController
{
    public override void Start () 
	{
		CapsuleCollider col = gameObject.GetComponent("CapsuleCollider") as CapsuleCollider;
		col.center = new Vector3(0f, -0.22f, 0);
		col.radius = 0.3f;
		col.height = 1.72f;
		
        GameObject skate = Resources.Load("Transportes/SkateVoador") as GameObject;
		meshTransporte = Instantiate(skate, transform.position, Quaternion.identity) as GameObject;
		meshTransporte.transform.parent = transform;
		float positionY = meshTransporte.transform.position.y - 1;
		meshTransporte.transform.position = new Vector3(meshTransporte.transform.position.x, positionY, meshTransporte.transform.position.z);
		Quaternion rotacao = meshTransporte.transform.rotation;
		Vector3 angulos = rotacao.eulerAngles;
		angulos.y = 90;
		rotacao.eulerAngles = angulos;
		meshTransporte.transform.rotation = rotacao;
		meshTransporte.animation.Stop();
		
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
		
		// Damps falling: while descending, a constant 15-unit upward push slows the drop.
		if (rigidbody.velocity.y < 0)
			rigidbody.AddForce(Vector3.up * 15);
		
		// A floor push of 60 below y = 1.5, so the skate bounces back without input.
		if (this.transform.position.y < 1.5f)
			rigidbody.AddForce (Vector3.up * 60);
	}
	
	public override void Update ()
	{
		meshPersonagem.animation["no_tapete"].speed = (rigidbody.velocity.x/10) + 0.5f;
	}
	
	
	private void Voar ()
	{
		if(this.transform.position.y < 11)
			rigidbody.AddForce(Vector3.up * 90);
	}
}
