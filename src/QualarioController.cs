using UnityEngine;

/// <summary>
/// On foot: jumps when grounded, and holding the input carries the jump higher until
/// tempoMaxDoTouch is spent.
/// </summary>
[System.Serializable]
public class QualarioController : PlayerController
{
	private bool subindo;
	
	public override void Animar ()
	{
		meshPersonagem.animation.CrossFade("correndo");
	}
	
	protected override void Pular ()
	{
		if (NoChao(transform.position))
		{
			Vector3 velocidade = rigidbody.velocity;
			velocidade.y = 6;
			rigidbody.velocity = velocidade;
			tempoDoTouch = 0;
			subindo = true;
		}
	}
	
	public override void FixedUpdate ()
	{
		if (subindo)
		{
			// Holding pushes up by 6 per unit of mass, less than gravity, so the jump only lasts
			// longer and goes higher; letting go or running out of time ends it.
			if (controlavel && GetInput() && tempoDoTouch < tempoMaxDoTouch)
			{
				tempoDoTouch += Time.deltaTime;
				rigidbody.AddForce(Vector3.up * 6 * rigidbody.mass);
			}
			else
				PararDeSubir();
		}
	}
	
	public override void PararDeSubir ()
	{
		subindo = false;
	}
}
