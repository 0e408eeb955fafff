using UnityEngine;

/// <summary>
/// The camera while the menus show; a run hands the view to CameraPlataforma.
/// </summary>
[System.Serializable]
public class CameraNoMenu : MonoBehaviour
{
	public virtual void Finalizar()
	{
		CameraPlataforma cameraPlataforma = (CameraPlataforma)GetComponent(typeof(CameraPlataforma));
		if (cameraPlataforma)
			cameraPlataforma.enabled = true;
		enabled = false;
	}
}
