/*
 * Top level of the tower, with no upgrade: it holds all three classes, the blood power glyph, goat
 * and golem enemies and bosses, and all six glyph magnet and pickup swap slots.
 */
using System;
using UnityEngine;

public class WizardsTower_lvl3 : BuildingBase
{
    public WizardsTower_lvl3()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        // With canUpgrade false and no Upgrade override, nothing follows this level in the series.
        canUpgrade = false;
        name = "WizardsTower03";
        layerButtonName = "Tower3";
        overlayCenterPoint = new Vector3(3.4333334f, -12.9f, -3f);
        spriteNum_Header  = 53267;
        String resource = "textures/Buildings/AdventurersGuild_lvl2";
        classTypes.Add(typeof(ClassWizard));
        classTypes.Add(typeof(ClassSorcerer));
        classTypes.Add(typeof(ClassBloodmage));
        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassBloodmage));
        glyphTypes.Add(typeof(BloodPowerGlyph));
        enemyTypes.Add(typeof(Goat));
        enemyTypes.Add(typeof(Golem));
        bossTypes.Add(typeof(GoatBoss));
        bossTypes.Add(typeof(GolemBoss));
        seriesBuildings.Add(typeof(WizardsTower_lvl0));
        seriesBuildings.Add(typeof(WizardsTower_lvl1));
        seriesBuildings.Add(typeof(WizardsTower_lvl2));

        // Both the Tower0 and Tower1 flags stay on at this level.
        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Tower0, true);
        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Tower1, true);
    }
    protected override void SetupSlots()
    {
        // Base slots are set up first, then the three glyph magnets and three pickup swaps that
        // lvl1 and lvl2 offered as upgrades.
        base.SetupSlots();
        slots.Add(new GlyphMagnet_Fireball());
        slots.Add(new GlyphMagnet_Defend());
        slots.Add(new GlyphMagnet_Extra());
        slots.Add(new PickupSwap_HealthForAttack());
        slots.Add(new PickupSwap_AttackForMana());
        slots.Add(new PickupSwap_ManaForHealth());
    }
}
