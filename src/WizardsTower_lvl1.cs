/*
 * Level 1 of the tower: it holds wizards, costs 1000 to upgrade, and lists the sorcerer class slot
 * and three glyph magnets as upgrade options. In demo mode it is locked.
 */
using System;
using UnityEngine;

public class WizardsTower_lvl1 : BuildingBase
{
    public WizardsTower_lvl1()
        :base (KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 1000;
        name = "WizardsTower01";
        layerButtonName = "Tower1";
        overlayCenterPoint = new Vector3(3.4333334f, -12.9f, -3f);
        spriteNum_Header  = 53267;
        String resource = "textures/Buildings/AdventurersGuild_lvl1";
        classTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassBloodmage));
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassSorcerer)));
        upgradeSlots.Add(new GlyphMagnet_Extra());
        upgradeSlots.Add(new GlyphMagnet_Defend());
        upgradeSlots.Add(new GlyphMagnet_Fireball());
        seriesBuildings.Add(typeof(WizardsTower_lvl0));
        seriesBuildings.Add(typeof(WizardsTower_lvl2));
        seriesBuildings.Add(typeof(WizardsTower_lvl3));

        // lvl2 switches this Tower0 flag off.
        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Tower0, true);

        // Demo mode or the username "demo" disables upgrading and raises the cost to 100000000, so
        // the upgrade stays out of reach.
        if (InfoCarrier.GetInfoCarrier().DemoMode || InfoCarrier.GetInfoCarrier().username == "demo")
        {
            canUpgrade = false;
            upgradeCost = 100000000;
        }
    }

    public override void Upgrade()
    {
        // While DemoMode is set, Upgrade does nothing at all, so no base upgrade runs and no spawn
        // event is queued.
        if (!InfoCarrier.GetInfoCarrier().DemoMode)
        {
            base.Upgrade();
            // Level 2 is spawned after the base upgrade completes.
            EventManager.AddEvent(new BuildingSpawnEvent(typeof(WizardsTower_lvl2)));
        }
    }
}
