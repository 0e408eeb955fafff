/*
 * Draws a one-row box of up to four controller-button hints, each an icon plus a caption, with
 * immediate-mode GUI calls, so it must run inside OnGUI. The four GetBotoes overloads pad unused
 * slots with BotoesOUYA.NENHUM and an empty caption and forward to Botoes. Botoes lays out the
 * slots and asks GetBotaoString for each icon's style name.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIOuya : MonoBehaviour
{
    public static void GetBotoes (int posX, int posY, BotoesOUYA bt, string t)
    {
        Botoes (posX, posY, bt, t, BotoesOUYA.NENHUM, string.Empty, BotoesOUYA.NENHUM, string.Empty, BotoesOUYA.NENHUM, string.Empty);
    }
       
    public static void GetBotoes (int posX, int posY, BotoesOUYA bt, string tUm, BotoesOUYA bt2, string tDois)
    {
        Botoes (posX, posY, bt, tUm, bt2, tDois, BotoesOUYA.NENHUM, string.Empty, BotoesOUYA.NENHUM, string.Empty);
    }

    public static void GetBotoes (int posX, int posY, BotoesOUYA bt, string tUm, BotoesOUYA bt2, string tDois, BotoesOUYA bt3, string tTres)
    {
        Botoes (posX, posY, bt, tUm, bt2, tDois, bt3, tTres, BotoesOUYA.NENHUM, string.Empty);
    }
       
    public static void GetBotoes (int posX, int posY, BotoesOUYA bt, string tUm, BotoesOUYA bt2, string tDois, BotoesOUYA bt3, string tTres, BotoesOUYA bt4, string tQuatro)
    {
        Botoes (posX, posY, bt, tUm, bt2, tDois, bt3, tTres, bt4, tQuatro);
    }

    private static void Botoes (int posX, int posY, BotoesOUYA um, string tUm, BotoesOUYA dois, string tDois, BotoesOUYA tres, string tTres, BotoesOUYA quatro, string tQuatro)
    {
           
        // Each used slot after the first widens the box by 190 and moves its left edge 190 to the
        // left, so the right edge stays at posX + 190: two hints at posX 500 give a box from 310
        // to 690.
        int largura = 190;
           
        // Icons sit 8 pixels and captions 14 pixels below the top of the 52-pixel-high box.
        int y = (posY + 8);
           
        int ty = (posY + 14);
           
        if (dois != BotoesOUYA.NENHUM) {
            largura += 190;
            posX -= 190;
        }
           
        if (tres != BotoesOUYA.NENHUM) {
            largura += 190;
            posX -= 190;
        }
           
        if (quatro != BotoesOUYA.NENHUM) {
            largura += 190;
            posX -= 190;
        }
           
        GUI.Box (new Rect (posX, posY, largura, 52), string.Empty);
           
        if (um != BotoesOUYA.NENHUM) {
            GUI.Label (new Rect (posX + 10, y, 36, 36), string.Empty, GetBotaoString (um));
            GUI.Label (new Rect (posX + 52, ty, 124, 30), tUm, "texto");
        }
           
        if (dois != BotoesOUYA.NENHUM) {
            // Slot positions are fixed by argument order, 190 apart, with the icon at +10 and the
            // caption at +52 within each slot.
            GUI.Label (new Rect (posX + 200, y, 36, 36), string.Empty, GetBotaoString (dois));
            GUI.Label (new Rect (posX + 242, ty, 124, 30), tDois, "texto");
        }
        if (tres != BotoesOUYA.NENHUM) {
            GUI.Label (new Rect (posX + 390, y, 36, 36), string.Empty, GetBotaoString (tres));
            GUI.Label (new Rect (posX + 432, ty, 124, 30), tTres, "texto");
        }
        if (quatro != BotoesOUYA.NENHUM) {
            GUI.Label (new Rect (posX + 580, y, 36, 36), string.Empty, GetBotaoString (quatro));
            GUI.Label (new Rect (posX + 622, ty, 124, 30), tQuatro, "texto");
        }
    }
       
    private static string GetBotaoString (BotoesOUYA bt)
    {
        // The returned name is used as a GUIStyle looked up in the active skin; any value not
        // listed, such as NENHUM, yields an empty name.
        string s = string.Empty;
        switch (bt) {
            case BotoesOUYA.O:
                s = "btO";
                break;
            case BotoesOUYA.U:
                s = "btU";
                break;
            case BotoesOUYA.Y:
                s = "btY";
                break;
            case BotoesOUYA.A:
                s = "btA";
                break;
        }
        return s;
    }
}
