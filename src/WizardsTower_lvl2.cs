/*
 * Level 2 of the tower: it holds wizards and sorcerers and costs 2000 to upgrade to level 3,
 * offering the blood mage slot and three pickup swaps. It adds a goat enemy and boss, and three
 * glyph magnet slots once slots are set up.
 */
using System;
using UnityEngine;

public class WizardsTower_lvl2 : BuildingBase
{
    public WizardsTower_lvl2()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 2000;
        name = "WizardsTower02";
        layerButtonName = "Tower2";
        overlayCenterPoint = new Vector3(3.4333334f, -12.9f, -3f);
        spriteNum_Header  = 53267;
        String resource = "textures/Buildings/AdventurersGuild_lvl2";
        classTypes.Add(typeof(ClassWizard));
        classTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassBloodmage));
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassBloodmage)));
        upgradeSlots.Add(new PickupSwap_AttackForMana());
        upgradeSlots.Add(new PickupSwap_HealthForAttack());
        upgradeSlots.Add(new PickupSwap_ManaForHealth());
        enemyTypes.Add(typeof(Goat));
        bossTypes.Add(typeof(GoatBoss));
        seriesBuildings.Add(typeof(WizardsTower_lvl0));
        seriesBuildings.Add(typeof(WizardsTower_lvl1));
        seriesBuildings.Add(typeof(WizardsTower_lvl3));

        // Tower0 is switched off and Tower1 on, whereas lvl1 turns Tower0 on and lvl3 keeps both
        // on.
        flagsOff.SetFlag((int)kingdomLayerSet_LayerFlags.Tower0, true);
        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Tower1, true);
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();
        slots.Add(new GlyphMagnet_Fireball());
        slots.Add(new GlyphMagnet_Defend());
        slots.Add(new GlyphMagnet_Extra());
        // The accolade event is posted on every call of SetupSlots, after the slots are added.
        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
    }

    public override void Upgrade()
    {
        // Level 3 is spawned after the base upgrade.
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(WizardsTower_lvl3)));
    }
}
