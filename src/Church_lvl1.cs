/*
 * Church level 1, whose class list holds the priest. It costs 1000 to upgrade, offers a monk class
 * slot and a god choice as upgrade slots, and spawns Church_lvl2 when upgraded. In demo mode, or
 * under the username "demo", the upgrade is switched off.
 */
using UnityEngine;
public class Church_lvl1 : BuildingBase
{
    public Church_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 1000;
        name = "Church01";
        layerButtonName = "Church1";
        overlayCenterPoint = new Vector3(11.933333f, -3.1333334f, -3f);
        spriteNum_Header = 53263;
        string path = "textures/Buildings/AdventurersGuild_lvl1";
        classTypes.Add(typeof(ClassPriest));
        possibleClassTypes.Add(typeof(ClassPriest));
        possibleClassTypes.Add(typeof(ClassMonk));
        possibleClassTypes.Add(typeof(ClassPaladin));
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassMonk)));
        upgradeSlots.Add(new Church_ChooseGod());
        seriesBuildings.Add(typeof(Church_lvl0));
        seriesBuildings.Add(typeof(Church_lvl2));
        seriesBuildings.Add(typeof(Church_lvl3));
        flagsOn.SetFlag(41, true);
        // Either condition clears canUpgrade and sets the cost to 100000000.
        if (InfoCarrier.GetInfoCarrier().DemoMode
            || InfoCarrier.GetInfoCarrier().username == "demo")
        {
            canUpgrade = false;
            upgradeCost = 100000000;
        }
    }

    public override void Upgrade()
    {
        // Only DemoMode is checked here; the username test appears in the constructor alone.
        if (InfoCarrier.GetInfoCarrier().DemoMode)
        {
            return;
        }
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Church_lvl2)));
    }
}
