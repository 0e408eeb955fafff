/*
 * Base component holding a camel part's descriptive data; EspecialCamelo inherits it.
 */
using UnityEngine;

[System.Serializable]
public class ParteCamelo : MonoBehaviour {
    public string nome;
    public string cod;
    public int valor;
    public int nivel;
    public TipoDeParteCamelo tipo;
}
