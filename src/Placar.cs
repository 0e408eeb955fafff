/*
 * Holds a score value and a flag marking it as a high score, plus a static array of final scores
 * shared between whoever sets and reads it.
 */
using System;
using UnityEngine;

[Serializable]
public class Placar
{
    private int valor;
    private bool highscore;
    private static Placar[] placarFinal;

    public Placar (int _v, bool _h)
    {
        valor = _v;
        highscore = _h;
    }
       
    public virtual int GetValor ()
    {
        return valor;
    }
       
    public virtual bool Highscore ()
    {
        return highscore;
    }
       
    public static void SetPlacarFinal (Placar[] _p)
    {
        placarFinal = _p;
    }
       
    public static Placar[] GetPlacarFinal ()
    {
        return placarFinal;
    }
}
