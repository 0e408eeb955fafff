/*
 * Keeps a shadow under the player each frame by copying the player's x, pushing z back by the
 * collider's height above it, and growing it as the player rises.
 */
using UnityEngine;

[System.Serializable]
public class SombraDoJogador : MonoBehaviour
{
	public	 Transform jogador;
	private Vector3   escalaInicial;
	private CapsuleCollider jogadorCollider;

		public virtual void Start ()
		{
			// Captured once so Update adds to the base scale instead of compounding.
			escalaInicial = transform.localScale;
   			jogadorCollider = (CapsuleCollider) jogador.gameObject.GetComponent(typeof(CapsuleCollider));
    	}
	

	public virtual void Update ()
	{
		
		float playerToFloor; // distance between the player's collider bottom and the ground
		Vector3 position = transform.position;
		position.x = jogador.position.x;
		transform.position = position;
			
		playerToFloor = jogadorCollider.bounds.min.y - transform.position.y;
		
		// Collider bottom y 2 over shadow y 0.5 gives z -1.5; no gap resets z to 0.
		if ( playerToFloor > 0 )
		{
			position = transform.position;
			position.z = - playerToFloor;
			transform.position = position;
		} else {
			    position = transform.position;
			    position.z = 0;
			    transform.position = position;
			}
		
		float scale;
		scale = jogador.position.y - transform.position.y;
		
		// Player y 3 over shadow y 1 adds 1 to x and y.
		transform.localScale = new Vector3((escalaInicial.x + scale / 2), escalaInicial.y + scale / 2, 1);
		
	}
}
