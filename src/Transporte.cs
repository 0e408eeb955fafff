/*
 * Describes a purchasable vehicle: price, customisation flag, prefab path, controller class name
 * and store layout values. GetTransportePorCodigo builds one from the first matching element of an
 * XML resource. GetQualario builds a fixed free one in code.
 */
using System;
using System.IO;
using System.Xml;
using UnityEngine;

[Serializable]
public class Transporte
{
    public bool customizavel;
    public string controlador;
    public int preco;
    public string codigo;
    public string prefab;
    public GameObject instanciaLoja;
    public int yLoja;
    public float yPosLoja;
    public string labelAnalytics;

    public virtual void SetClasseControlador (string n)
    {
        controlador = n;
    }
       
    public virtual string GetNomeClasseControlador ()
    {
        return controlador;
    }
       
    public static Transporte GetTransportePorCodigo (string c)
    {
        Transporte t = null;
        var xmlTransportes = Resources.Load ("XML/transportes") as TextAsset;
        if (xmlTransportes != null) {
            var reader = new XmlTextReader (new StringReader (xmlTransportes.text));
            // Turning off the resolver stops the reader from fetching external DTDs or entities
            // referenced by the text.
            reader.XmlResolver = null;
            while (reader.Read()) {
                // The scan stops at the first element whose codigo matches. A missing resource or
                // no match returns null, and a missing or malformed preco, customizavel or yloja
                // attribute makes the Parse calls throw.
                if (reader.Name == "Transporte" && reader.GetAttribute ("codigo") == c) {
                    // instanciaLoja and yPosLoja are not filled by this loader and keep their
                    // defaults.
                    t = new Transporte ();
                    t.codigo = reader.GetAttribute ("codigo");
                    t.preco = int.Parse(reader.GetAttribute ("preco"));
                    t.customizavel = bool.Parse(reader.GetAttribute ("customizavel"));
                    t.prefab = "Transportes/" + reader.GetAttribute ("prefab");
                    t.SetClasseControlador (reader.GetAttribute ("controlador"));
                    t.yLoja = int.Parse(reader.GetAttribute ("yloja"));
                    t.labelAnalytics = reader.GetAttribute ("labelAnalytics");
                    break;
                }
            }
        } else {
            Boo.Lang.Builtins.print ("lista de transportes nao disponivel");
        }
        return t;
    }
       
    /// <summary>
    /// Built-in vehicle that is not in the XML list: free, with no code or prefab, and driven by
    /// QualarioController.
    /// </summary>
    public static Transporte GetQualario ()
    {
        // yLoja and labelAnalytics are left at their defaults, 0 and null.
        var t = new Transporte ();
        t.preco = 0;
        t.prefab = string.Empty;
        t.codigo = string.Empty;
        t.customizavel = false;
        t.controlador = "QualarioController";
        return t;
    }
}
