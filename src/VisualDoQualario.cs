/*
 * Data-only component describing a visual item: its price and type, placement vectors, and an
 * optional tweetable name.
 */
using UnityEngine;

[System.Serializable] 
public class VisualDoQualario : MonoBehaviour {
	public string nome;
	public int preco;
	public TipoDeParteQualario tipo;
	public string codigo;
	public Vector3 posicao;
	public Vector3 rotacao;
	public bool tweetavel =false;
	public string nomeTwitter;
}
