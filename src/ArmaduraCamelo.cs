/*
 * Camel armour part, adding a resistance value and the armour material.
 */
using UnityEngine;

[System.Serializable]
public class ArmaduraCamelo : ParteCamelo {
	public int resistencia;
	public Material materialDaArmadura;
}
