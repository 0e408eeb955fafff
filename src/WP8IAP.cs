/*
 * Declares static calls for starting up, listing products, buying, consuming and restoring
 * purchases; every body is empty, so calls have no effect.
 */
using System;
using UnityEngine;

[Serializable()]
public class WP8IAP : MonoBehaviour
{
	public WP8IAP()
	{
	}

	public static void Iniciar(object _nomeGameObject)
	{
	}

	public static void GetProdutosDisponiveis(string ids)
	{
	}

	public static void Comprar(string productId)
	{
	}

	public static void Consumir(string codigoDaCompra)
	{
	}

	public static void ResgatarCompras()
	{
	}

	public virtual void Main()
	{
	}
}
