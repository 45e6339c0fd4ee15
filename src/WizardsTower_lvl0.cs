/*
 * First step of the wizard's tower series: an upgradeable level costing 150 that lists the three
 * possible classes, offers the wizard class slot as its upgrade and turns on the guilds layer
 * flag.
 */
using System;
using UnityEngine;

public class WizardsTower_lvl0 : BuildingBase
{
    public WizardsTower_lvl0()
        :base (KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 150;
        name = "WizardsTower00";
        layerButtonName = "Tower0";
        overlayCenterPoint = new Vector3(3.5f, -13.2f, -3);
        spriteNum_Header  = 53267;
        String resource = "textures/Dirt";
        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassBloodmage));
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassWizard)));
        seriesBuildings.Add(typeof(WizardsTower_lvl1));
        seriesBuildings.Add(typeof(WizardsTower_lvl2));
        seriesBuildings.Add(typeof(WizardsTower_lvl3));

        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Guilds, true);
    }
    public override void Upgrade()
    {
        // Level 1 is spawned through a queued event only after the base upgrade has run.
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(WizardsTower_lvl1)));
    }
}
