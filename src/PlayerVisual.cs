/*
 * Keeps one globally reachable player visual component and dresses the player from the active
 * choices in PlayerInfo. On Start it instantiates the covering prefab whose code matches the
 * active covering and attaches it to the head transform at the prefab's stored local offset and
 * rotation. It then copies the matching clothing prefab's shared material onto the skinned mesh.
 * Ativar and Desativar show or hide that covering.
 */
using UnityEngine;

[System.Serializable]
public class PlayerVisual : MonoBehaviour
{
	[System.NonSerialized]
	private static PlayerVisual instancia;
	public Transform cabeca;
	private GameObject cobertura;
	public SkinnedMeshRenderer mesh;

	public static PlayerVisual GetInstance()
	{
		return instancia;
	}

	public virtual void Awake()
	{
		instancia = this;
	}

	public virtual void Start()
	{
		CarregarVisual();
	}

	public virtual void CarregarVisual()
	{
		// Removing the previous covering lets CarregarVisual run again after a choice changes
		// without stacking coverings.
		if (cobertura)
		{
			Object.Destroy(cobertura);
		}
		string coberturaAtiva = PlayerInfo.GetPlayerInfo().GetVisualAtivo(TipoDeParteQualario.COBERTURA);
		Object[] prefabs = Resources.LoadAll("PartesQualario/Coberturas");
		foreach (object item in prefabs)
		{
			if (item.GetType() == typeof(GameObject))
			{
				GameObject prefab = item as GameObject;
				VisualDoQualario visualDoQualario = (VisualDoQualario) prefab.GetComponent(typeof(VisualDoQualario));
				// Prefabs without a VisualDoQualario are skipped; if several share the active
				// code, each one is instantiated, and only the last stays referenced in cobertura.
				if (visualDoQualario && visualDoQualario.codigo == coberturaAtiva)
				{
					cobertura = (GameObject) Object.Instantiate(visualDoQualario.gameObject, cabeca.position, cabeca.rotation);
					cobertura.transform.parent = cabeca;
					// Reparenting keeps the world pose from Instantiate, so the prefab's local
					// offset and rotation are applied afterwards.
					cobertura.transform.localPosition = visualDoQualario.posicao;
					Quaternion localRotation = cobertura.transform.localRotation;
					localRotation.eulerAngles = visualDoQualario.rotacao;
					cobertura.transform.localRotation = localRotation;
				}
			}
		}
		string roupaAtiva = PlayerInfo.GetPlayerInfo().GetVisualAtivo(TipoDeParteQualario.ROUPA);
		prefabs = Resources.LoadAll("PartesQualario/Roupas");
		foreach (object item in prefabs)
		{
			if (item.GetType() == typeof(GameObject))
			{
				GameObject prefab = item as GameObject;
				VisualDoQualario visualDoQualario = (VisualDoQualario) prefab.GetComponent(typeof(VisualDoQualario));
				if (visualDoQualario && visualDoQualario.codigo == roupaAtiva)
				{
					// With no matching clothing code, the mesh keeps its current material.
					mesh.sharedMaterial = visualDoQualario.gameObject.renderer.sharedMaterial;
				}
			}
		}
	}

	public virtual void Desativar()
	{
		if (cobertura)
		{
			cobertura.SetActive(false);
		}
	}

	public virtual void Ativar()
	{
		if (cobertura)
		{
			cobertura.SetActive(true);
		}
	}
}
