/*
 * Kingdom building for potions that cannot be upgraded; it creates a labelled button, links to the
 * kingdom's potion data and refreshes the kingdom panels once set up. It adds one antidote slot
 * and may add a bazaar scroll when the shop pool is built.
 */
using UnityEngine;

public class PotionBuilding : BuildingBase
{
    /// <summary>
    /// Needs KingdomManager's interface and kingdom to exist already, because the base call and
    /// later lines read them.
    /// </summary>
    public PotionBuilding()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;

        upgradeCost = 200;

        name = "Witch01";

        overlayCenterPoint = new Vector3(0f, 25f, 20f);


        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Witch_Name01"));

        buildingButton.transform.position = new Vector3(12f, 24f, -1f);

        buildingButton.ToolTip = TextManager.getTextManager().GetText("Witch_ToolTip01");


        currentPrep = KingdomManager.kingdom.Potions;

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
        bool bazaarQuestDone = false;

        bool stimulateEconomyQuestDone = false;

        foreach (System.Type questType in KingdomManager.questManager.CompleteQuests)
        {
            if (questType == typeof(BazaarQuest))
            {
                bazaarQuestDone = true;
            }

            if (questType == typeof(StimulateEconomyMultiQuest))
            {
                stimulateEconomyQuestDone = true;
            }
        }

        // Only when StimulateEconomyMultiQuest is complete and BazaarQuest is not: ShopCount
        // becomes 1 and BazaarScrollItem is added before the base pool.
        if (!bazaarQuestDone && stimulateEconomyQuestDone)
        {
            InfoCarrier.GetInfoCarrier().ShopCount = 1;

            KingdomManager.kingdom.ShopItems.Add(typeof(BazaarScrollItem));
        }

        base.AddShopPool();
    }
}
