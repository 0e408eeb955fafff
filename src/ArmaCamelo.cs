/*
 * Camel weapon part: a ParteCamelo with no fields of its own.
 */
using UnityEngine;

[System.Serializable]
public class ArmaCamelo : ParteCamelo {
}
