/*
 * Same climbing and tilting scheme as the other transport, plus two fire trails and engine audio
 * switched with the climb and an explosion on death. Pular turns the trails on and raises the
 * engine sound; PararDeSubir, called on release or at the speed cap, turns them off again. Start
 * must find the child objects fogo1, fogo2 and Explosao on the spawned model before any of these
 * run.
 */
using UnityEngine;
[System.Serializable]
public class KibeTunadoController : PlayerController
{
	bool subir;
	Vector3 baseOffset;
	TrailRenderer fogo1;
	TrailRenderer fogo2;
	GameObject explosao;
	public override void Awake ()
	{
		prefab = Resources.Load("Transportes/KibeTunado") as GameObject;

	}
	public override void Start ()
	{
		CapsuleCollider meshCollider = (CapsuleCollider)GetComponent(typeof(CapsuleCollider));
		meshCollider.center = new Vector3 (-0.13f, -0.47f,0);
		meshCollider.radius = 0.4f;
		meshCollider.height = 1.85f;
		meshTransporte = (GameObject)Instantiate(prefab,transform.position,Quaternion.identity);
		meshTransporte.transform.parent=transform;
		Vector3 posicao = meshTransporte.transform.position;
		posicao.x+=0.02F;
		meshTransporte.transform.position=posicao;
		// Position is read again after the x shift so the y change builds on it: net offset is
		// +0.02 in x and -0.78 in y.
		posicao = meshTransporte.transform.position;
		posicao.y-=0.78F;
		meshTransporte.transform.position=posicao;
		rigidbody.AddForce(Vector3.up * 400);	
		baseOffset = new Vector3(0,-1.6f,0);
		// Trails and explosion are found by child name on the spawned model, so that model must
		// contain these names.
		fogo1=(TrailRenderer)meshTransporte.transform.FindChild("fogo1").GetComponent(typeof(TrailRenderer));
		fogo2 =(TrailRenderer)meshTransporte.transform.FindChild("fogo2").GetComponent(typeof(TrailRenderer));
		explosao = meshTransporte.transform.FindChild("Explosao").gameObject;
		base.Start ();
	}
	public override void LiberarFogo ()
	{
		fogo1.enabled=true;
		fogo2.enabled=true;
		// Climbing sound: full volume at a lower pitch; DesligarFogo sets 0.5 volume and 0.9
		// pitch.
		meshTransporte.audio.volume=1;
		meshTransporte.audio.pitch=0.75f;
	}
	public override void DesligarFogo ()
	{
		fogo1.enabled=false;
		fogo2.enabled=false;
		meshTransporte.audio.volume=0.5f;
		meshTransporte.audio.pitch=0.9f;
	}
	public override void Animar ()
	{
		
		meshPersonagem.animation.Play("no_kibe_tunado");
	}
	protected override void Pular ()
	{
		// The ground check here uses the pivot itself rather than a point offset below it.
		if (NoChao(transform.position))
		{
			tempoDoTouch=0;
			subir=true;
			LiberarFogo();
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
		// Unparenting leaves the explosion at the spot of death instead of moving with the player;
		// the sound is played as a one-shot at that spot.
		explosao.transform.parent=null;
		AudioSource.PlayClipAtPoint(explosao.audio.clip,explosao.transform.position,0.75F);
		explosao.particleEmitter.Emit();
	}
	public override void PararDeSubir ()
	{
		subir=false;
		DesligarFogo();
	}
	
	
	public override void Update ()
	{
		if (controlavel)
		{
			if(GetInputDown())Pular();
			if(subir)
			{
				var angles = new Quaternion();
				// Climbing tilt aims for 75 degrees.
				angles.eulerAngles=new Vector3{z=75};
				transform.rotation=Quaternion.Lerp(transform.rotation,angles,Time.deltaTime*4);
			}

		}
		if(GetInputUp()&&subir)PararDeSubir();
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
			if(rigidbody.velocity.y<20)
			rigidbody.AddForce(Vector3.up * 120);
			else 
				PararDeSubir();
		}
	}
}
