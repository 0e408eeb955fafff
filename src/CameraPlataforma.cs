/*
 * Makes this object follow a Rigidbody after each frame's movement. X stays 2 units ahead of it,
 * and y eases toward 1 unit above it unless travada is set.
 */
using UnityEngine;

[System.Serializable]
public class CameraPlataforma : MonoBehaviour {

	public Rigidbody alvo;
	public bool travada = false;
	
	private float alvoLastY;
	public virtual void Start(){
		alvoLastY = alvo.transform.position.y;
	}
	public virtual void LateUpdate() {
		if(alvo){
			float lerpVal;
			Vector3 posicao = transform.position;
			posicao.x = alvo.transform.position.x+2;
			transform.position = posicao;
			if(!travada){
				lerpVal = 2;
				// Falling faster than 20 units per second downward raises the ease rate fivefold,
				// so the view keeps up.
				if (alvo.velocity.y < -20)
					lerpVal = 10;
				transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, alvo.transform.position.y+1, transform.position.z), Time.deltaTime*lerpVal);
			}
		}
	}
	
}
