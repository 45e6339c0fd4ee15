/*
 * Keeps the kingdom's stored gold, displayed gold and gold cap consistent as gold events arrive.
 * Set and add events change Gold and clamp it at zero. The display value either snaps to Gold, on
 * a set or a spend, or counts upward through UIUpdateGoldDisplay without passing Gold. Whenever
 * gold or the display goes over GoldMax, the gold-cap tutorial quest is queued, and
 * LoadRunsCompleteEvent repeats that check after loading.
 */
using UnityEngine;

public class KingdomGoldHandler : GameEventHandler
{
    public KingdomGoldHandler()
        : base(1)
    {
        // Each registered type has a matching ProcessGameEvent overload below.
        typeList.Add(typeof(SetKingdomGoldEvent));
        typeList.Add(typeof(AddKingdomGoldEvent));
        typeList.Add(typeof(SetKingdomGoldCapEvent));
        typeList.Add(typeof(LoadRunsCompleteEvent));
        typeList.Add(typeof(UIUpdateGoldDisplay));
    }

    /// <summary>
    /// Replaces gold outright and snaps the display to it, so no count-up animation follows a set.
    /// </summary>
    public virtual void ProcessGameEvent(SetKingdomGoldEvent _event)
    {
        KingdomManager.kingdom.Gold = _event.gold;
        if (KingdomManager.kingdom.Gold < 0)
        {
            KingdomManager.kingdom.Gold = 0;
        }

        KingdomManager.kingdom.GoldDisplay = KingdomManager.kingdom.Gold;
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            LootData lootToSave;
            // Outside loading, the carried LootData is swapped for a fresh one that keeps only the
            // loot list, with goldTotal zero.
            lootToSave = new LootData();
            lootToSave.loot = InfoCarrier.GetInfoCarrier().LootData.loot;
            lootToSave.goldTotal = 0;
            InfoCarrier.GetInfoCarrier().LootData = lootToSave;

            KingdomManager.kingdom.RewardPot.goldEarned = 0;

            // Example: GoldMax 1000 and a set to 1200 queues the cap quest.
            if (KingdomManager.kingdom.Gold > KingdomManager.kingdom.GoldMax)
            {                
                EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutGoldCapQuest)));
            }
        }
    }

    public virtual void ProcessGameEvent(LoadRunsCompleteEvent _event)
    {
        if (KingdomManager.kingdom.Gold > KingdomManager.kingdom.GoldMax)
        {
            EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutGoldCapQuest)));
        }
    }

    public virtual void ProcessGameEvent(AddKingdomGoldEvent _event)
    {
        int goldBefore = KingdomManager.kingdom.Gold;
        // Gains apply only while gold is at or under the cap, but spends always apply. The test
        // uses the gold held before the add, so one gain can overshoot: with GoldMax 1000 and Gold
        // 900, adding 500 gives 1400, and a later add of 100 is ignored.
        if (goldBefore <= KingdomManager.kingdom.GoldMax || _event.gold < 0)
        {
            KingdomManager.kingdom.Gold += _event.gold;
        }

        // Only spends snap the display; gains leave it for UIUpdateGoldDisplay to count up to.
        if (_event.gold < 0)
        {
            KingdomManager.kingdom.GoldDisplay = KingdomManager.kingdom.Gold;
        }

        if (KingdomManager.kingdom.Gold < 0)
        {
            KingdomManager.kingdom.Gold = 0;
        }

        if (KingdomManager.kingdom.GoldDisplay < 0)
        {
            KingdomManager.kingdom.GoldDisplay = 0;
        }

        // Zero counts as earned. A spend is negated so GoldSpent receives a positive amount.
        if (_event.gold >= 0)
        {
            EventManager.AddEvent(new SaveStatAccumulatorEvent("GoldEarned", string.Empty, _event.gold));
        }
        else
        {
            EventManager.AddEvent(new SaveStatAccumulatorEvent("GoldSpent", string.Empty, -_event.gold));
        }

        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            // Goes to the end of the queue so the save runs after events already pending.
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
        }
    }

    public virtual void ProcessGameEvent(SetKingdomGoldCapEvent _event)
    {
        KingdomManager.kingdom.GoldMax = _event.goldCap;
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            // The match is on the exact type, so only level-3 banks get the new upgrade slot.
            if (building.GetType() == typeof(Bank_lvl3))
            {
                building.UpgradeCost = KingdomManager.kingdom.GoldMax;
                building.UpgradeSlots.Clear();
                // The next upgrade offers the new cap plus 20000.
                building.UpgradeSlots.Add(new BankSlot_GoldMax(KingdomManager.kingdom.GoldMax + 20000));
                // The cap is clamped at 100000, which ends bank upgrades: a goldCap of 120000
                // leaves GoldMax at 100000 with no slots.
                if (KingdomManager.kingdom.GoldMax >= 100000)
                {
                    building.CanUpgrade = false;
                    KingdomManager.kingdom.GoldMax = 100000;
                    building.UpgradeSlots.Clear();
                }
            }
        }
        // A zero add reruns the add handler's clamping, stat and save steps under the new cap.
        EventManager.AddEvent(new AddKingdomGoldEvent(0));
    }

    public virtual void ProcessGameEvent(UIUpdateGoldDisplay _event) 
    {
        int goldBefore = KingdomManager.kingdom.GoldDisplay;

        // A negative amount snaps the display to Gold. Otherwise the display rises but stops at
        // Gold: display 100, Gold 150 and +80 gives 180, then 150.
        if (_event.addedAmount < 0)
        {
            KingdomManager.kingdom.GoldDisplay = KingdomManager.kingdom.Gold;
        }
        else
        {
            KingdomManager.kingdom.GoldDisplay += _event.addedAmount;

            if (KingdomManager.kingdom.GoldDisplay > KingdomManager.kingdom.Gold)
            {
                KingdomManager.kingdom.GoldDisplay = KingdomManager.kingdom.Gold;
            }
        }

        if (KingdomManager.kingdom.GoldDisplay > KingdomManager.kingdom.GoldMax)
        {
            EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutGoldCapQuest)));
        }

        // Sound and animation play only when the shown value actually rose.
        if (KingdomManager.kingdom.GoldDisplay > goldBefore) 
        {
            EventManager.AddEvent(new AudioGoldPickupEvent(0.01f));
            EventManager.AddEvent(new AnimKingdomGoldEvent(new Vector3(23.5f, 0.5f, -1.0f), 0.01f));            
        }

        KingdomManager.interfaceManager.RefreshPanels();
    }
}
