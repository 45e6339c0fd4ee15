/*
 * Kingdom building for the taxidermist: not upgradable, with a fixed overlay position and header
 * sprite, and its own layer flag set on.
 */
using UnityEngine;

public class Taxidermist : BuildingBase  
{

    public Taxidermist() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 0;

        name = "Taxidermist";
        layerButtonName = "Taxidermist";

        overlayCenterPoint = new Vector3(864f / 60f, -(436f / 60f), -3);

        spriteNum_Header = 53252;
        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Taxidermist, true);
    }

}
