/*
 * The first bank level. It cannot be upgraded, lists levels 2 and 3 as its series and turns flag
 * 80 on. Its slot setup sets the gold allowance to 15 and queues a kingdom gold cap of 1500.
 */
using UnityEngine;

public class Bank_lvl1 : BuildingBase
{
    public Bank_lvl1()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        //stats
        canUpgrade = false;
        upgradeCost = 0;
        name = "Bank01";
        layerButtonName = "Bank1";
        overlayCenterPoint = new Vector3(8.966666f, -1.0666667f, -3);
        spriteNum_Header = 53265;

        //series
        seriesBuildings.Add(typeof(Bank_lvl2));
        seriesBuildings.Add(typeof(Bank_lvl3));
        flagsOn.SetFlag(80, true);
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();

        InfoCarrier.GetInfoCarrier().GoldAllowance = 15;
        EventManager.AddEvent(new SetKingdomGoldCapEvent(1500));
    }

    public override void AddShopPool()
    {
		base.AddShopPool();
    }
}
