/*
 * Serves two fixed per-level tables, experience required and level cost, indexed by level from 0
 * to 15. Both tables are built lazily on the first call to any of the three public getters, which
 * then read from the shared static arrays.
 */
using System;
using UnityEngine;

[Serializable]
public class ExperienciaCamelo
{
    private static UnityScript.Lang.Array arrayDeExperiencia;
    private static UnityScript.Lang.Array arrayCustoDoNivel;

    /// <summary>
    /// Fills both tables together, so checking either field for null is enough to know both exist.
    /// From level 2 on, each experience entry is 300 times the cube of its index; for example,
    /// level 4 gives 300 * 64 = 19200.
    /// </summary>
    private static void DefineArrayDeExperiencia ()
    {
        arrayDeExperiencia = new UnityScript.Lang.Array ();
        arrayDeExperiencia [0] = 0;
        arrayDeExperiencia [1] = 0;
        arrayDeExperiencia [2] = 2400;
        arrayDeExperiencia [3] = 8100;
           
        arrayDeExperiencia [4] = 19200;
        arrayDeExperiencia [5] = 37500;
        arrayDeExperiencia [6] = 64800;
        arrayDeExperiencia [7] = 102900;
        arrayDeExperiencia [8] = 153600;
        arrayDeExperiencia [9] = 218700;
        arrayDeExperiencia [10] = 300000;
        arrayDeExperiencia [11] = 399300;
        arrayDeExperiencia [12] = 518400;
        arrayDeExperiencia [13] = 659100;
        arrayDeExperiencia [14] = 823200;
        arrayDeExperiencia [15] = 1012500;
           
        arrayCustoDoNivel = new UnityScript.Lang.Array ();
        arrayCustoDoNivel [0] = 0;
        arrayCustoDoNivel [1] = 0;
        arrayCustoDoNivel [2] = 10;
        arrayCustoDoNivel [3] = 20;
           
        arrayCustoDoNivel [4] = 40;
        arrayCustoDoNivel [5] = 75;
        arrayCustoDoNivel [6] = 130;
        arrayCustoDoNivel [7] = 210;
        arrayCustoDoNivel [8] = 320;
        arrayCustoDoNivel [9] = 440;
        arrayCustoDoNivel [10] = 600;
        arrayCustoDoNivel [11] = 799;
        arrayCustoDoNivel [12] = 1037;
        arrayCustoDoNivel [13] = 1318;
        arrayCustoDoNivel [14] = 1646;
        arrayCustoDoNivel [15] = 2025;
    }
       
    public static int GetExperienciaNecessaria (int _nivel)
    {
        if (arrayDeExperiencia == null) {
            DefineArrayDeExperiencia ();
        }
           
        // The stored values are boxed ints, so the cast unboxes them.
        return (int)arrayDeExperiencia [_nivel];
    }
       
    public static int GetCustoDoNivel (int _nivel)
    {
        if (arrayDeExperiencia == null) {
            DefineArrayDeExperiencia ();
        }
           
        return (int)arrayCustoDoNivel [_nivel];
    }
       
    public static int NivelMaximo ()
    {
        if (arrayDeExperiencia == null) {
            DefineArrayDeExperiencia ();
        }
           
        // With entries 0 to 15, the top level is 16 - 1 = 15.
        return arrayDeExperiencia.length - 1;
    }
}
