/*
 * The lowest church stage, which can be upgraded for 150. It lists priest, monk and paladin as
 * possible classes and a priest class slot as its upgrade slot, and it spawns Church_lvl1 when
 * upgraded. Each church level lists the other three as its series.
 */
using UnityEngine;
public class Church_lvl0 : BuildingBase
{
    public Church_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 150;
        name = "Church00";
        layerButtonName = "Church0";
        overlayCenterPoint = new Vector3(12.033334f, -3.2f, -3f);
        spriteNum_Header = 53263;
        string path = "textures/Dirt";
        possibleClassTypes.Add(typeof(ClassPriest));
        possibleClassTypes.Add(typeof(ClassMonk));
        possibleClassTypes.Add(typeof(ClassPaladin));
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassPriest)));
        seriesBuildings.Add(typeof(Church_lvl1));
        seriesBuildings.Add(typeof(Church_lvl2));
        seriesBuildings.Add(typeof(Church_lvl3));
        flagsOn.SetFlag(35, true);
    }

    public override void Upgrade()
    {
        // The base upgrade runs before the next level's spawn event is queued.
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Church_lvl1)));
    }
}
