/*
 * Configures the lowest numbered guild level, which can be upgraded for 150 and whose upgrade slot
 * offers the fighter class. Upgrading runs the base upgrade and then requests a spawn of level 1.
 * Opening its panel turns the button's glow off.
 */
using UnityEngine;


public class AdventurersGuild_lvl0 : BuildingBase
{
    public AdventurersGuild_lvl0()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 150;

        name = "AdventurersGuild00";
        layerButtonName = "AdvGuild0_fast";
        overlayCenterPoint = new Vector3(9.8f, -8.533334f, -3);

        spriteNum_Header = 53251;

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));
        possibleClassTypes.Add(typeof(ClassWarlord));        

        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassFighter)));

        seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl3));
        seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));

        // Both guild layer flags are listed as off for this level; level 1 turns AdvGuild0 on and
        // level 3 turns both on.
        flagsOff.SetFlag((int)kingdomLayerSet_LayerFlags.AdvGuild0, true);
        flagsOff.SetFlag((int)kingdomLayerSet_LayerFlags.AdvGuild1, true);
    }

    protected override void SetupButtons()
    {
        base.SetupButtons();
    }

    public override void ShowBuildingPanel()
    {
        base.ShowBuildingPanel();

        buildingButton.SetGlow(false);
    }

    public override void Upgrade()
    {
        base.Upgrade();

        EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl1)));
    }
}
