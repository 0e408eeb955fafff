using UnityEngine;

/// <summary>
/// Coin magnet: its trigger catches the objects tagged Moeda and pulls them towards alvo while
/// atrair is on.
/// </summary>
[System.Serializable]
public class AtrairMoedas : MonoBehaviour
{
	public GameObject alvo;
	public bool atrair;
	public float velocidade = 10;
	public GameObject[] objetosAtraidos;
	public int indiceObjetos;
	
	public virtual void Start () {}
	public virtual void Iniciar () {}
	public virtual void Update () {}
	
	public virtual void LateUpdate ()
	{
		if (!atrair || !alvo)
			return;
		for (int i = 0; i < indiceObjetos; i++)
		{
			GameObject moeda = objetosAtraidos[i];
			if (moeda)
				moeda.transform.position = Vector3.Lerp(moeda.transform.position, alvo.transform.position, Time.deltaTime * velocidade);
		}
	}
	
	public virtual void OnTriggerEnter (Collider c)
	{
		if (atrair && c.gameObject.tag == "Moeda" && indiceObjetos < objetosAtraidos.Length)
		{
			objetosAtraidos[indiceObjetos] = c.gameObject;
			indiceObjetos++;
		}
	}
}
