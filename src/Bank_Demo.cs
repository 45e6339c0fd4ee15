/*
 * A demo building shown as a fixed-position text button with a demo gold prep slot. Its slot setup
 * adds one plain BuildingSlot paired with the Witch_Antidote type. It adds the carried tier-one
 * items to the kingdom shop before the base shop step. The constructor ends by refreshing the
 * interface panels.
 */
using System.Collections.Generic;
using UnityEngine;

public class Bank_Demo : BuildingBase
{
    public Bank_Demo()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 200;
        name = "Witch01";

        // building panel
        buildingButton = TextButton.CreateNew(7f,
                                              1f,
                                              TextManager.getTextManager().GetText("Witch_Name01"));
        // A world position is set here because the shown code never adds this button to a parent
        // panel.
        buildingButton.transform.position = new Vector3(12, 24, -1);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Witch_ToolTip01");

        //set up prep slots
        currentPrep = new BankSlot_DemoGold();
		KingdomManager.interfaceManager.RefreshPanels();
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();

        slots.Add(new BuildingSlot());
        slotTypes.Add(typeof(Witch_Antidote));
    }

    public override void AddShopPool()
    {
        KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);

        base.AddShopPool();
    }
}
