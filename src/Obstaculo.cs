using UnityEngine;

/// <summary>
/// An obstacle of the run.
/// </summary>
[System.Serializable]
public class Obstaculo : MonoBehaviour
{
	/// <summary>
	/// Takes the obstacle out of play.
	/// </summary>
	public virtual void Desativar ()
	{
		gameObject.SetActive(false);
	}
}
