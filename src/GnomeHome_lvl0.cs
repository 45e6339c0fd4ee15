/*
 * First gnome home: it can be upgraded for 500, and upgrading spawns GnomeHome_lvl1.
 */
using UnityEngine;

public class GnomeHome_lvl0 : BuildingBase
{
    public GnomeHome_lvl0()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 500;

        //set the name and the positioning
        name = "GnomeHome00";
        layerButtonName = "GnomeQ0";
        overlayCenterPoint = new Vector3(2.4333334f, -15.2f, -3.0f);

        //set the sprite
        spriteNum_Header = 53257;
        string spritePath = @"textures/Buildings/GnomeHome_lvl0";

        // Links this building to its level 1 successor in the same series.
        seriesBuildings.Add(typeof(GnomeHome_lvl1));

        flagsOn.SetFlag(8, true);
    }

    /// <summary>
    /// The base upgrade runs first; then a BuildingSpawnEvent for the next level is queued.
    /// </summary>
    public override void Upgrade()
    {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(GnomeHome_lvl1)));
    }
}
