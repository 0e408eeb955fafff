/*
 * Gives the player a transport model that climbs while input is held, using the shared subir flag.
 * Update starts the climb on a press if grounded, tilts the body up while climbing and eases it
 * level once climbing ends. FixedUpdate adds the upward push.
 */
using UnityEngine;
[System.Serializable]
public class EsfihaController : PlayerController
{
	bool subir;
	Vector3 baseOffset;
	public override void Awake ()
	{
		prefab = Resources.Load("Transportes/Esfiha") as GameObject;

	}
	public override void Start ()
	{
		CapsuleCollider meshCollider = (CapsuleCollider)GetComponent(typeof(CapsuleCollider));
		meshCollider.center = new Vector3 (0.23f, -0.37f,0);
		meshCollider.radius = 0.4f;
		meshCollider.height = 2.3f;
		// The model is spawned at the player's position, made a child so it follows, then lowered
		// 0.7 units to sit under the collider.
		meshTransporte = (GameObject)Instantiate(prefab,transform.position,Quaternion.identity);
		meshTransporte.transform.parent=transform;
		Vector3 posicao = meshTransporte.transform.position;
		posicao.y-=0.7F;
		meshTransporte.transform.position=posicao;
		// One-time upward push of 400 at start.
		rigidbody.AddForce(Vector3.up * 400);	
		// Ground check point one unit below the pivot.
		baseOffset = new Vector3(0,-1f,0);
		base.Start ();
	}
	public override void Animar ()
	{

		meshPersonagem.animation.Play("na_nuvem");
	}
	protected override void Pular ()
	{
		// Climbing starts only from the ground; pressing in mid-air does nothing.
		if (NoChao(transform.position+baseOffset))
		{
			tempoDoTouch=0;
			subir=true;
		
		}
	}
	public override void Morrer ()
	{
		subir=false;
		Quaternion rotacao = transform.rotation;
		Vector3 angulos = rotacao.eulerAngles;
		angulos.z=0;
		rotacao.eulerAngles=angulos;
		transform.rotation=rotacao;
	}
	public override void PararDeSubir ()
	{
		subir=false;
	}

	public override void Update ()
	{
		if (controlavel)
		{
			if(GetInputDown())Pular();
			if(subir)
			{
				var angles = new Quaternion();
				angles.eulerAngles=new Vector3{z=60};
				transform.rotation=Quaternion.Lerp(transform.rotation,angles,Time.deltaTime*4);
			}
		}
		if(GetInputUp()&&subir)PararDeSubir();
		// Easing back to level runs even when not controllable, so the body levels out after
		// Morrer.
		if(!subir)	if(transform.rotation.eulerAngles.z>0){
			var angles = new Quaternion();
			angles.eulerAngles=new Vector3{z=0};
			transform.rotation=Quaternion.Lerp(transform.rotation,angles,Time.deltaTime*3.5f);
		}

	}
	public override void FixedUpdate ()
	{
		if (controlavel && subir)
		{
			// A push of 120 per physics step until vertical speed reaches 20, then climbing ends
			// without a new press.
			if(rigidbody.velocity.y<20)
			rigidbody.AddForce(Vector3.up * 120);
			else 
			PararDeSubir();
		}
	}
}
