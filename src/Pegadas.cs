/*
 * A component whose only member is an empty overridable Teste method.
 */
using System;
using UnityEngine;

[Serializable]
public class Pegadas : MonoBehaviour {
	
	public virtual void Teste() {}
}
