/*
 * Keeps a static cursor over a list of button names so a gamepad or keyboard can move the
 * highlighted menu button. A caller first supplies the names with SetArrayBotoesDisponiveis. Input
 * reads then step the shared index with wraparound and refresh the active name, which
 * GetBotaoAtivo returns.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIGamepad : MonoBehaviour
{
    private static int indiceArrayBotoes;
    private static string btAtivo;

    private static string[] arrayBotoesDisponiveis;

    public static void SetArrayBotoesDisponiveis (UnityScript.Lang.Array a)
    {
        // A list shorter than the current index resets the index to 0 so it cannot point past the
        // end; an empty list leaves the previous names and active button in place.
        if (indiceArrayBotoes > a.length - 1) {
            ZerarIndice ();
        }
            
        if (a.length > 0) {
            arrayBotoesDisponiveis = a.ToBuiltin (typeof(string)) as string[];
            btAtivo = arrayBotoesDisponiveis [indiceArrayBotoes];
        }
    }
       
    public static void ZerarIndice ()
    {
        indiceArrayBotoes = 0;
    }
       
    public static int GetIndice ()
    {
        return indiceArrayBotoes;
    }
       
    public static void SetIndice (int vl)
    {
        indiceArrayBotoes = vl;  
    }
       
    /// <summary>
    /// Positive values step forward and negative values step back, wrapping at both ends: with
    /// three buttons, stepping forward from index 2 returns to 0. Zero changes nothing but still
    /// re-reads the current name.
    /// </summary>
    public static void AlternarBotaoAtivo (int sentido)
    {
        if (sentido > 0) {
            indiceArrayBotoes++;
            if (indiceArrayBotoes > arrayBotoesDisponiveis.Length - 1) {
                indiceArrayBotoes = 0;
            }
        } else if (sentido < 0) {
            indiceArrayBotoes--;
            if (indiceArrayBotoes < 0) {
                indiceArrayBotoes = arrayBotoesDisponiveis.Length - 1;
            }
        }
        btAtivo = arrayBotoesDisponiveis [indiceArrayBotoes];
    }
       
    public static string GetBotaoAtivo ()
    {
        return btAtivo;
    }

    public static void GetVerticalInput ()
    {
        if (Input.GetButtonDown ("Vertical")) {
            // Pushing up moves to the previous button and pushing down moves to the next, matching
            // a vertically stacked menu.
            if (Input.GetAxis ("Vertical") > 0) {
                AlternarBotaoAtivo (-1);
            }
            if (Input.GetAxis ("Vertical") < 0) {
                AlternarBotaoAtivo (1);
            }
        }
    }
       
    public static void GetInputs ()
    {
           
        if (Input.GetButtonDown ("Horizontal")) {
            if (Input.GetAxis ("Horizontal") > 0) {
                AlternarBotaoAtivo (1);
            }
            if (Input.GetAxis ("Horizontal") < 0) {
                   
                AlternarBotaoAtivo (-1);
            }
        }

        if (Input.GetButtonDown ("Vertical")) {
            if (Input.GetAxis ("Vertical") > 0) {
                AlternarBotaoAtivo (-1);
            }
            if (Input.GetAxis ("Vertical") < 0) {
                AlternarBotaoAtivo (1);
            }
        }
    }
}
