/*
 * Base controller that the vehicles extend. It reads jump input from the first touch or from the
 * Jump button and Space key. Start finds the "qualario" child, plays a random vehicle sound when a
 * subclass has already set meshTransporte, and then calls Animar. Update triggers Pular on a press
 * while controlavel is set, and OnDestroy removes the vehicle mesh.
 */
using UnityEngine;

[System.Serializable]
public class PlayerController : MonoBehaviour
{
	protected bool controlavel;
	private GameManager gameManager;
	
	protected float tempoMaxDoTouch;
	protected float tempoDoTouch;
	
	protected  GameObject prefab;
	
	protected  GameObject meshPersonagem;
	protected  GameObject meshTransporte;
	protected  FalasQualario falasQualario;
	
	public PlayerController() 
	{
		tempoMaxDoTouch = 1.0f;
	}
	
	
	public virtual bool GetInputDown()
	{
		if(Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            // Unity measures screen y from the bottom, so touches in the top seventh are ignored;
            // with a height of 1120, only touches below y = 960 count.
            return touch.position.y < Screen.height - (Screen.height/7) && touch.phase == TouchPhase.Began;
        }
        return Input.GetButtonDown("Jump") || Input.GetKeyDown(KeyCode.Space);
	}
	
	public virtual bool GetInput()
	{
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
                return true; 
        } 
        return Input.GetButton("Jump") || Input.GetKey(KeyCode.Space);
	}
	
	public virtual bool GetInputUp()
	{
        if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
	    	return true;
        return Input.GetButtonUp("Jump") || Input.GetKeyUp(KeyCode.Space);
    }

   
	
    public virtual void Start () 
	{
		// This requires a child named "qualario"; without it, the call fails.
		meshPersonagem = gameObject.transform.FindChild("qualario").gameObject;
		
		// Subclasses must create meshTransporte before calling base.Start, or no vehicle sound
		// plays.
		if (meshTransporte)
		{
			SonsPontuais sonsPontuais = meshTransporte.GetComponent(typeof(SonsPontuais)) as SonsPontuais;
			if (sonsPontuais)
			{
				FalasQualario falasQualario = FalasQualario.GetInstance();
				falasQualario.FalarImediatamenteSomEspecifico(sonsPontuais.SorteiaSom());
			}
		}
		
		Animar();
    }
    public virtual void Animar ()
	{
	}
	
	public virtual bool Controlavel ()
	{
		return controlavel;
	}
	
	public virtual void SetControlavel (bool vl)
	{
		controlavel = vl;
	}
	
    /// <summary>
    /// Vehicles that override Update without calling this lose the jump.
    /// </summary>
    public virtual void Update () 
	{
		if(controlavel && GetInputDown())
			Pular();
    }
	
	public virtual bool NoChao (Vector3 posicao)
	{
		// The player counts as grounded if something lies within 1.5 units below posicao.
		return Physics.Raycast(posicao, Vector3.down, 1.5f);
	}
	
	protected virtual void Pular ()
    {
    }
	
	public virtual void Morrer ()
	{
	}
	
	public virtual void Reviver ()
    {
    }
	
	// Empty template methods that the vehicles override.
	public virtual void Awake ()
	{
	}
	
	public virtual void FixedUpdate ()
	{
	}
	
	public virtual void PararDeSubir ()
	{
	}
	
	public virtual void LiberarFogo ()
	{
	}
	
	public virtual void DesligarFogo ()
	{
	}
	
	/// <summary>
	/// The vehicle mesh is a separate instance, so it is destroyed here together with the player.
	/// </summary>
	public virtual void OnDestroy ()
    {
        if (meshTransporte)
        {
            Destroy(meshTransporte);
        }
    }
}
