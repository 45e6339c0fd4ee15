/*
 * Configures guild level 1, which trains fighters, costs 1000 to upgrade and offers the berserker
 * class and a locker meta slot as its upgrade slots. In demo play the constructor blocks
 * upgrading, and Upgrade does nothing while DemoMode is set. Otherwise Upgrade runs the base
 * upgrade and then requests a spawn of level 2.
 */
using UnityEngine;

public class AdventurersGuild_lvl1 : BuildingBase
{
    public AdventurersGuild_lvl1()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 1000;

        name = "AdventurersGuild01";
        layerButtonName = "AdvGuild1";
        overlayCenterPoint = new UnityEngine.Vector3(9.866667f, -8.966666f, -3);
        overlayOffset_preps = new Vector3(2, -1.5f, 0);

        spriteNum_Header = 53251;

        string spriteName = "textures/Buildings/AdventurersGuild_lvl1";

        classTypes.Add(typeof(ClassFighter));

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));
        possibleClassTypes.Add(typeof(ClassWarlord));

        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassBerserker)));
        upgradeSlots.Add(new LockerSlot_meta());

        enemyTypes.Add(typeof(MeatMan));
        enemyTypes.Add(typeof(Zombie));
        enemyTypes.Add(typeof(Goblin));
        enemyTypes.Add(typeof(Warlock));

        // Only two of the four enemy kinds listed above have bosses here.
        bossTypes.Add(typeof(GoblinBoss));
        bossTypes.Add(typeof(WarlockBoss));

        seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl3));
        seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));

        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.AdvGuild0, true);

        // Either DemoMode or the username "demo" disables upgrading and sets the cost to
        // 100000000, whereas Upgrade below tests only DemoMode.
        if(InfoCarrier.GetInfoCarrier().DemoMode || InfoCarrier.GetInfoCarrier().username == "demo")
        {
            canUpgrade = false;
            upgradeCost = 100000000;
        }
    }

    public override void Upgrade()
    {
        if(!InfoCarrier.GetInfoCarrier().DemoMode)
        {
            base.Upgrade();

            EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl2)));
        }
    }
}
