/*
 * Pushes any colliding object that has a rigidbody upward with a fixed force of 1200.
 */
using System;
using UnityEngine;

[Serializable()]
public class Mola : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision c)
	{
		if (c.collider.gameObject.rigidbody)
		{
			c.collider.gameObject.rigidbody.AddForce(Vector3.up * 1200);
		}
	}
}
