/*
 * Base-level witch building on the kingdom panel, upgradable for 200, whose series lists the three
 * higher witch levels. Upgrading runs the base upgrade first and then posts a spawn event for the
 * level-one witch building.
 */
using UnityEngine;

public class Witch_lvl0 : BuildingBase
{
    public Witch_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
    {

        canUpgrade = true;
        upgradeCost = 200;
        name = "Witch00";
        layerButtonName = "Witch0";

        overlayCenterPoint = new UnityEngine.Vector3(17.9f, -12.133333f, -3.0f);
        spriteNum_Header = 53268;

        string path = "textures/Buildings/AdventurersGuild_lvl1";

        seriesBuildings.Add(typeof(Witch_lvl1));
        seriesBuildings.Add(typeof(Witch_lvl2));
        seriesBuildings.Add(typeof(Witch_lvl3));

        flagsOn.SetFlag(11, true);  //Active/inactive
    }

    public override void Upgrade()
    {
        base.Upgrade();

        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Witch_lvl1)));
    }
}
