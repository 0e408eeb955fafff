/*
 * Cloud vehicle: it floats on a constant upward force, and holding input pulls it down. It fits
 * the collider, attaches the cloud mesh before base.Start so the vehicle sound can play, and
 * scales animation speed and engine volume with velocity and height.
 */
using UnityEngine;

[System.Serializable]
public class NuvemController : PlayerController
{
    private GameObject brilho;
    public override void Start () 
	{
		CapsuleCollider col = gameObject.GetComponent("CapsuleCollider") as CapsuleCollider;
		col.center = new Vector3(0.12f,-0.42f,0);
		col.radius = 0.4f;
		col.height = 2.33f;
		
        GameObject nuvem = Resources.Load("Transportes/Nuvem") as GameObject;
		meshTransporte = Instantiate(nuvem, transform.position, Quaternion.identity) as GameObject;
		meshTransporte.transform.parent = transform;
		float positionY = meshTransporte.transform.position.y - 1;
		meshTransporte.transform.position = new Vector3(meshTransporte.transform.position.x, positionY, meshTransporte.transform.position.z);
		
		brilho = GameObject.Find("Brilho").gameObject;
		
        base.Start();
    }
	
	public override void Animar ()
	{
		meshPersonagem.animation.CrossFade("na_nuvem");
	}
	
	public override void Update ()
	{
		meshPersonagem.animation["na_nuvem"].speed = (rigidbody.velocity.x/10) + 0.5f;
		// Volume grows with height; at y = 6 it is 0.5. Update replaces the base Update, so there
		// is no jump.
		meshTransporte.audio.volume = transform.position.y / 12;
	}
	
	public virtual void FixedUpdate ()
	{
		// Applied every physics step. Holding input adds an equal downward force in Descer,
		// cancelling the lift above y = 1.5.
		rigidbody.AddForce(Vector3.up * 90);
		if(controlavel && GetInput())
			Descer();
	}
	
    public override void Morrer ()
    {
        if (brilho)
        {
            // Detaching the glow keeps it at the death spot while its sound and particles play.
            brilho.transform.parent = null;
            AudioSource.PlayClipAtPoint(brilho.audio.clip, brilho.transform.position, 1.0f);
            brilho.particleEmitter.Emit();
        }
    }
	
	private void Descer ()
	{
		if (this.transform.position.y > 1.5f)
			rigidbody.AddForce (Vector3.down * 90);
	}
}
