/*
 * The third bank level. It turns flags 80 and 81 on, and its slot setup sets a gold allowance of
 * 25 and a cap of 10000. It is the only bank level that can be upgraded, at a cost of 10000. Each
 * upgrade raises the cap and the allowance and closes the building panel.
 */
using UnityEngine;

public class Bank_lvl3 : BuildingBase
{
    public Bank_lvl3()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 10000;
        name = "Bank03";
        layerButtonName = "Bank3";
        overlayCenterPoint = new Vector3(8.966666f, -1.0666667f, -3);
        spriteNum_Header = 53265;

        //series
		seriesBuildings.Add(typeof(Bank_lvl1));
		seriesBuildings.Add(typeof(Bank_lvl2));

        //upgrades
        upgradeSlots.Add(new BankSlot_GoldMax(20000));

        flagsOn.SetFlag(80, true);
        flagsOn.SetFlag(81, true);
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();

        InfoCarrier.GetInfoCarrier().GoldAllowance = 25;
        EventManager.AddEvent(new SetKingdomGoldCapEvent(10000));
    }

    public override void Upgrade()
    {
        // The step is 10000 only when the cap is exactly 10000, and 20000 otherwise, so repeated
        // upgrades go 10000 → 20000 → 40000 → 60000.
        if (KingdomManager.kingdom.GoldMax == 10000)
        {
            EventManager.AddEvent(new SetKingdomGoldCapEvent(KingdomManager.kingdom.GoldMax + 10000));
        }
        else
        {
            EventManager.AddEvent(new SetKingdomGoldCapEvent(KingdomManager.kingdom.GoldMax + 20000));
        }
        EventManager.AddEvent(new UIClosePanelEvent(buildingPanel));

        // The allowance rises by one per upgrade and is clamped at 30, so from 25 it stops growing
        // after five upgrades.
        InfoCarrier.GetInfoCarrier().GoldAllowance += 1;
        if (InfoCarrier.GetInfoCarrier().GoldAllowance > 30)
            InfoCarrier.GetInfoCarrier().GoldAllowance = 30;
    }
}
