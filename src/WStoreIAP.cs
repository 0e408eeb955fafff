/*
 * Declares static calls for starting up, listing products, buying, consuming and restoring
 * purchases; every body is empty, so each call returns at once.
 */
using System;
using UnityEngine;

[Serializable()]
public class WStoreIAP : MonoBehaviour
{
	public WStoreIAP()
	{
	}

	public static void Iniciar(string _nomeGameObject)
	{
	}

	public static void GetProdutosDisponiveis()
	{
	}

	public static void Comprar(string productId)
	{
	}

	public static void Consumir(string codigoDoProduto)
	{
	}

	public static void ResgatarCompras()
	{
	}

	public virtual void Main()
	{
	}
}
