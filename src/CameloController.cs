using UnityEngine;

/// <summary>
/// Camel: it jumps, and can jump once more while in the air.
/// </summary>
[System.Serializable]
public class CameloController : PlayerController
{
	private bool pulouNoAr;
	
	public override void Awake ()
	{
		prefab = Resources.Load("Transportes/Camelo") as GameObject;
	}
	
	public override void Start ()
	{
		meshTransporte = (GameObject)Instantiate(prefab, transform.position, Quaternion.identity);
		meshTransporte.transform.parent = transform;
		// The camel stands one unit below the rider.
		Vector3 posicao = meshTransporte.transform.position;
		posicao.y -= 1;
		meshTransporte.transform.position = posicao;
		base.Start();
	}
	
	public override void Animar ()
	{
		meshPersonagem.animation.CrossFade("no_camelo");
	}
	
	protected override void Pular ()
	{
		// Rising counts as in the air even within the ground check's reach, so the second press
		// of a quick double jump is the air jump.
		if (NoChao(transform.position) && rigidbody.velocity.y <= 0)
		{
			pulouNoAr = false;
			Impulsionar();
		}
		else if (!pulouNoAr)
		{
			pulouNoAr = true;
			Impulsionar();
		}
	}
	
	protected virtual void Impulsionar ()
	{
		Vector3 velocidade = rigidbody.velocity;
		velocidade.y = 8;
		rigidbody.velocity = velocidade;
	}
}
