/*
 * The second bank level. It cannot be upgraded, turns flag 80 off and flag 81 on, and lists levels
 * 1 and 3 as its series. Its slot setup raises the gold allowance to 20 and queues a gold cap of
 * 4000.
 */
using UnityEngine;

public class Bank_lvl2 : BuildingBase
{
    public Bank_lvl2()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        //stats
        canUpgrade = false;
        upgradeCost = 0;
        name = "Bank02";
        layerButtonName = "Bank2";
        overlayCenterPoint = new Vector3(8.966666f, -1.0666667f, -3);
        spriteNum_Header = 53265;

        //series
		seriesBuildings.Add(typeof(Bank_lvl1));
		seriesBuildings.Add(typeof(Bank_lvl3));
        flagsOff.SetFlag(80, true);
        flagsOn.SetFlag(81, true);
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();

        InfoCarrier.GetInfoCarrier().GoldAllowance = 20;
        EventManager.AddEvent(new SetKingdomGoldCapEvent(4000));
    }
}
