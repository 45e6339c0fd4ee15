/*
 * Runs the kingdom's selling phase, the Adventurers Guild lockers, the veto slots, monster trophy
 * prices and the golden multiplier dungeon, each as a handler for one queued game event type. Most
 * handlers act by queueing further events through EventManager rather than changing state
 * directly, so queue order matters. A drag starts with DragLockerableItemEvent, which stores the
 * item and button in fields that the slot-release and release handlers later read. Lasting changes
 * are recorded with KingdomManager.AddSaveEvent and, unless InfoCarrier reports loading, followed
 * by a queued SaveKingdomEvent. During loading, saves are skipped, and the reclaim handler also
 * charges no gold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
public class SalesHandler : GameEventHandler
{
    /// <summary>
    /// Item being dragged. It is set by the drag handler and cleared by the release handlers once
    /// the item is placed. The slot-release handlers ignore drops while it is null.
    /// </summary>
    InventoryItem draggedItem = null;
    /// <summary>
    /// Button the drag started from. It is disabled and its overlay icon hidden once the item is
    /// placed, and it is not reset afterwards.
    /// </summary>
    PrepOverlayButton draggedButton = null;
    public SalesHandler() : base(1)
    {
        // Lists the event types that this handler's ProcessGameEvent overloads accept.
        typeList.Add(typeof(SetStateEvent));
        typeList.Add(typeof(RealeaseOnLockerEvent));
        typeList.Add(typeof(RealeaseOnVetoSlotEvent));
        typeList.Add(typeof(ReclaimLockerEvent));

        typeList.Add(typeof(LockerAddEvent));
        typeList.Add(typeof(LockerKillEvent));
        typeList.Add(typeof(RemoveFromLootEvent));
        typeList.Add(typeof(MonsterTrophySalesEvent));
        typeList.Add(typeof(DragLockerableItemEvent));
        typeList.Add(typeof(DragSlotReleaseEvent));
        typeList.Add(typeof(DragVetoSlotReleaseEvent));
        typeList.Add(typeof(SetEntireEconomyEvent));
        typeList.Add(typeof(SetupMultiplierDungeon));
        typeList.Add(typeof(VetoItemEvent));
        typeList.Add(typeof(VetoClearEvent));
        typeList.Add(typeof(VetoClearConfirmEvent));
        typeList.Add(typeof(AddVetoSlotEvent));

        typeList.Add(typeof(LoadRunsCompleteEvent));
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        // Only entering the Selling state does anything. The run's gold goes into the reward pot,
        // trophies are sold automatically, and only the remaining items are kept as loot.
        if (_event.newState == KingdomState.Selling)
        {
            // New loot container that replaces the run's loot at the end and holds only items that
            // are not trophies.
            LootData lootData = new LootData();

            KingdomManager.kingdom.RewardPot.goldEarned += InfoCarrier.GetInfoCarrier().LootData.goldTotal;
            EventManager.AddEvent(new GrantRewardsEvent());

            // The gold display shows the run's gold minus trophy values. For example, a goldTotal
            // of 500 with one trophy worth 120 shows 380.
            int runningCurrencyTotal = InfoCarrier.GetInfoCarrier().LootData.goldTotal;
            if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
            {
                lootData.loot = new List<InventoryItem>();
                foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
                {
                    // Flag test on the item type. Trophy items are sold through
                    // MonsterTrophySalesEvent, which adjusts that monster type's price, instead of
                    // being kept.
                    if ((item.ItemType & InventoryItemType.MonsterTrophy) > 0)
                    {
                        EventManager.AddEvent(new MonsterTrophySalesEvent(item.GetType(), item.Value));
                        runningCurrencyTotal -= item.Value;

                        if (KingdomManager.questManager.CompleteQuests.Contains(typeof(TaxidermistQuest))
                                || KingdomManager.questManager.CompleteQuests.Contains(typeof(TaxidermistQuestAlt)))
                        {
                            // When either taxidermist quest is complete, a toast is shown for each
                            // trophy, marked when gold is already above GoldMax. The cast requires
                            // trophy-flagged items to be MonsterHeadItem instances.
                            bool alreadyMax = false;
                            if (KingdomManager.kingdom.Gold > KingdomManager.kingdom.GoldMax)
                            {
                                alreadyMax = true;
                            }
                            EventManager.AddEvent(new UIToastAddEvent(ToastTrophyPanel.CreateNew((MonsterHeadItem)item, alreadyMax, null)));
                        }
                    }
                    else
                    {
                        lootData.loot.Add(item);
                    }
                }
            }

            EventManager.AddEvent(new UIUpdateGoldDisplay(runningCurrencyTotal));
            // After this assignment the run's loot holds only the items that were not trophies.
            InfoCarrier.GetInfoCarrier().LootData = lootData;

            // Queued with AddEventAtEndOfQueue so the panel refresh comes after the other pending
            // events.
            EventManager.AddEventAtEndOfQueue(new RefreshKingdomPanelsEvent());
        }
    }

    public virtual void ProcessGameEvent(MonsterTrophySalesEvent _event)
    {
        // Trophy prices change only until GoatTowerQuest01 is complete. After that, sales leave
        // MonsterTrophyValues untouched.
        if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(GoatTowerQuest01)))
        {
            // Price drop applied to the sold type on every sale, chosen by how many distinct
            // monster types have been sold so far.
            int monsterScarcityDepreciation = 0;

            const int defaultValue = 300;
            const int minValue = 75;

            // The first sale of a new type adds it at 300 and, at certain counts of distinct
            // types, resets or cuts every known price. For example, the first type ends at 150,
            // set by SetEntireEconomy with no depreciation. The eighth type gets the shared cut of
            // 10 and then 20 more, ending at 270.
            if (!KingdomManager.kingdom.MonsterTrophyValues.ContainsKey(_event.MonsterType.Type))
            {
                KingdomManager.kingdom.MonsterTrophyValues.Add(_event.MonsterType.Type, defaultValue);

                switch (KingdomManager.kingdom.MonsterTrophyValues.Count)
                {
                    case 1:
                        SetEntireEconomy(150);
                        break;
                    case 2:
                        SetEntireEconomy(200);
                        break;
                    case 3:
                        SetEntireEconomy(250);
                        break;
                    case 4:
                        SetEntireEconomy(300);
                        break;
                    case 8:
                        ReduceEntireEconomy(10);
                        break;
                    case 12:
                        ReduceEntireEconomy(20);
                        break;
                    case 14:
                        ReduceEntireEconomy(30);
                        break;
                    case 16:
                        ReduceEntireEconomy(40);
                        break;
                    case 17:
                        ReduceEntireEconomy(50);
                        break;
                    case 18:
                        // At 18 distinct types, every known price is set to the 75 floor.
                        SetEntireEconomy(minValue);
                        break;
                    default:
                        break;
                }
            }

            // This also runs for repeat sales, so a known type loses value each time one is sold.
            // With 5 to 7 types known, a type at 290 drops to 280. Counts below 5 or above 17 give
            // no depreciation.
            switch (KingdomManager.kingdom.MonsterTrophyValues.Count)
            {
                case 5:
                case 6:
                case 7:
                    monsterScarcityDepreciation = 10;
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                    monsterScarcityDepreciation = 20;
                    break;
                case 12:
                case 13:
                case 14:
                    monsterScarcityDepreciation = 30;
                    break;
                case 15:
                    monsterScarcityDepreciation = 40;
                    break;
                case 16:
                    monsterScarcityDepreciation = 50;
                    break;
                case 17:
                    monsterScarcityDepreciation = 60;
                    break;
                default:
                    break;
            }
            KingdomManager.kingdom.MonsterTrophyValues[_event.MonsterType.Type] -= monsterScarcityDepreciation;
            // Clamps to minValue so no price falls below 75.
            KingdomManager.kingdom.MonsterTrophyValues[_event.MonsterType.Type] = Mathf.Max(minValue, KingdomManager.kingdom.MonsterTrophyValues[_event.MonsterType.Type]);
        }
    }

    public virtual void ProcessGameEvent(ReclaimLockerEvent _event)
    {
        // Lockers live in the first Adventurers Guild building of any of the three levels. Without
        // one, the event does nothing.
        BuildingBase building = null;
        foreach (var b in KingdomManager.kingdom.Buildings)
        {
            if (b.GetType() == typeof(AdventurersGuild_lvl1) || b.GetType() == typeof(AdventurersGuild_lvl2) || b.GetType() == typeof(AdventurersGuild_lvl3))
            {
                building = b;
                break;
            }
        }

        if (building == null)
            return;

        //The inventoryItem search is different - type instead of the item instance
        int i = -1;
        // Finds the reclaim slot holding an item of the requested type. The loop does not stop at
        // a match, so with duplicates the last one wins.
        int replaceIndex = -1;
        foreach (BuildingSlot s in building.Slots)
        {
            i++;
            if (s.GetType() == typeof(LockerSlot_reclaim) && s.Item.GetType() == _event.NewItemType.Type)
            {
                replaceIndex = i;
            }
        }

        if (replaceIndex < 0) return;

        var newItem = (InventoryItem)InstanceBuilder.Build(_event.newItemType.Type);

        if (newItem == null)
            return;

        // The reclaim slot is replaced by a normal LockerSlot with a newly built item of that
        // type, at the same index so slot order is kept.
        building.Slots.RemoveAt(replaceIndex);
        building.Slots.Insert(replaceIndex, new LockerSlot(newItem));
        // The price rounds the item value up to the next multiple of 10. For example, 123 becomes
        // 130 and 120 stays 120.
        building.Slots[replaceIndex].Cost = Mathf.CeilToInt(newItem.Value / 10f) * 10;

        // Gold is charged and a save queued only outside loading, so handling this event while
        // loading restores the slot without charging.
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            EventManager.AddEvent(new AddKingdomGoldEvent(-_event.cost));

            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
        }

        KingdomManager.interfaceManager.RefreshBuildingPanels();
        KingdomManager.AddSaveEvent(_event);

        // Buttons are rebuilt for the new slot. Re-sending Preparation, as the inline note says,
        // then activates them.
        building.SetupPrepOverlayButtons();
        if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
            EventManager.AddEvent(new SetStateEvent(KingdomState.Preparation)); //To activate the buttons.
    }

    public virtual void ProcessGameEvent(RealeaseOnLockerEvent _event)
    {
        // Places the dragged item in a locker after a direct drop or a confirmed replacement. It
        // needs the drag fields and the panel, otherwise nothing happens.
        if (draggedItem != null && _event.panel != null && draggedButton != null)
        {
            // A non-null replacedItem means an occupied locker is being overwritten.
            if (_event.replacedItem != null)
            {
                EventManager.AddEvent(new LockerNotifyAchievementEvent());
            }

            // LockerAddEvent makes the slot change itself, identified by item type and slot index.
            EventManager.AddEvent(new LockerAddEvent(draggedItem.GetType(), _event.slotIndex));

            EventManager.AddEvent(new UIRefreshPanelEvent(_event.panel));

            draggedButton.ButtonEnabled = false;
            if (draggedButton.OverlayIcon != null)
            {
                draggedButton.OverlayIcon.Visible = false;
            }

            // Locking costs half the item value, truncated by integer division. For example, an
            // item worth 75 costs 37.
            EventManager.AddEvent(new AddKingdomGoldEvent(-(draggedItem.Value / 2)));

            // The placed item is taken out of the run's loot.
            EventManager.AddEvent(new RemoveFromLootEvent(draggedItem));
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));

            // Only the item is cleared. draggedButton keeps its reference until the next drag.
            draggedItem = null;
        }
    }

    public virtual void ProcessGameEvent(RealeaseOnVetoSlotEvent _event)
    {
        // Veto counterpart of the locker release. It relies on draggedItem and draggedButton from
        // an earlier drag, charges no gold, and stores the item's type in the veto list through
        // VetoItemEvent.
        EventManager.AddEvent(new VetoItemEvent(draggedItem.GetType(), _event.slotIndex));

        EventManager.AddEvent(new UIRefreshPanelEvent(_event.panel));

        draggedButton.ButtonEnabled = false;
        if (draggedButton.OverlayIcon != null)
        {
            draggedButton.OverlayIcon.Visible = false;
        }

        EventManager.AddEvent(new RemoveFromLootEvent(draggedItem));
        EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));

        draggedItem = null;
    }

    public virtual void ProcessGameEvent(LockerAddEvent _event)
    {
        // Uses the same guild lookup as ReclaimLockerEvent. An index outside Slots, or a slot that
        // is not a LockerSlot, ends the event.
        BuildingBase building = null;
        LockerSlot slot = null;
        foreach (var b in KingdomManager.kingdom.Buildings)
        {
            if (b.GetType() == typeof(AdventurersGuild_lvl1) || b.GetType() == typeof(AdventurersGuild_lvl2) || b.GetType() == typeof(AdventurersGuild_lvl3))
            {
                building = b;
                break;
            }
        }

        if (building == null)
            return;

        if (building.Slots.Count > _event.LockerIndex)
        {
            slot = building.Slots[_event.LockerIndex] as LockerSlot;
        }

        if (slot == null)
            return;

        // A reclaim slot is first turned back into a normal locker by a free ReclaimLockerEvent
        // with cost 0. This same event is then queued again so it runs against the new LockerSlot
        // at that index.
        if (slot.GetType() == typeof(LockerSlot_reclaim))
        {
            EventManager.AddEvent(new ReclaimLockerEvent(slot.Item.GetType(), 0));
            EventManager.AddEvent(_event);
            return;
        }

        if (_event.newItemType.Type == null) //Something's broken elsewhere
        {
            return;
        }

        // Only an empty slot, or one holding another type, gets a new item. Repeating the same add
        // therefore leaves the slot, its cost and the recorded events unchanged.
        if (slot.Item == null || slot.Item.GetType() != _event.newItemType.Type)
        {
            var newItem = (InventoryItem)InstanceBuilder.Build(_event.newItemType.Type);
            slot.Item = newItem;
            slot.Cost = Mathf.CeilToInt(newItem.Value / 10f) * 10;
            KingdomManager.AddSaveEvent(_event);
            // While loading, buttons are not rebuilt here. LoadRunsCompleteEvent later rebuilds
            // them for every building.
            if (!InfoCarrier.GetInfoCarrier().IsLoading)
                building.SetupPrepOverlayButtons();
        }
    }

    public virtual void ProcessGameEvent(LockerKillEvent _event)
    {
        // Unlike the guild lookup above, the building chosen is the first one whose SalesItemTypes
        // contain the whole Lockerable flag.
        BuildingBase building = null;
        LockerSlot slot = null;
        foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
        {
            if ((b.SalesItemTypes & InventoryItemType.Lockerable) == InventoryItemType.Lockerable)
            {
                building = b;
                break;
            }
        }

        if (building == null)
            return;

        int i = -1;
        int removeIndex = -1;
        // Takes the first slot with an item of the given type. If that slot is not a LockerSlot,
        // the cast yields null and nothing changes.
        foreach (BuildingSlot s in building.Slots)
        {
            i++;
            if (s.Item != null && s.Item.GetType() == _event.KillItemType.Type)
            {
                removeIndex = i;
                slot = s as LockerSlot;
                break;
            }
        }

        if (slot == null)
            return;

        // Slots that are already reclaimable are left alone, so repeated kills change nothing.
        if (building.Slots[removeIndex].GetType() == typeof(LockerSlot_reclaim))
        {
            return;
        }

        // The locker becomes a LockerSlot_reclaim holding the same item at the same index, which
        // ReclaimLockerEvent later finds by item type.
        building.Slots.RemoveAt(removeIndex);
        building.Slots.Insert(removeIndex, new LockerSlot_reclaim(slot.Item));

        KingdomManager.AddSaveEvent(_event);

        building.SetupPrepOverlayButtons();
    }

    public virtual void ProcessGameEvent(RemoveFromLootEvent _event)
    {
        // List.Remove drops only the first equal entry and does nothing if the item is absent.
        InfoCarrier.GetInfoCarrier().LootData.loot.Remove(_event.item);

        // Outside loading, the first Backpack_Building has its prep overlay buttons rebuilt.
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            BuildingBase backpack = null;
            foreach (var b in KingdomManager.kingdom.Buildings)
            {
                if (b.GetType() == typeof(Backpack_Building))
                {
                    backpack = b;
                    break;
                }
            }

            if (backpack != null)
            {
                backpack.SetupPrepOverlayButtons();
            }
        }

        // Re-sends the current state so the SetStateEvent handlers run again with the changed
        // loot.
        EventManager.AddEvent(new SetStateEvent(KingdomManager.kingdom.CurrentState));
    }

    public virtual void ProcessGameEvent(DragLockerableItemEvent _event)
    {
        // Starts or updates a drag. It stores the item and button for the release handlers and
        // moves the button to the mouse.
        draggedItem = _event.item;
        draggedButton = _event.button;

        Vector3 dragPosition = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition);
        // Depth is fixed at -15, whatever depth the conversion produced.
        dragPosition.z = -15f;

        draggedButton.SetDragPosition(dragPosition);
    }

    public virtual void ProcessGameEvent(DragSlotReleaseEvent _event)
    {
        if (draggedItem == null)
            return;

        int slot = -1;

        // Finds the slot's index by reference within the building's Slots. A slot not in that list
        // ends the event.
        for (int i = 0; i < _event.building.Slots.Count; ++i)
        {
            if (_event.building.Slots[i] == _event.slot)
            {
                slot = i;
                break;
            }
        }

        if (slot == -1)
        {
            return;
        }

        LockerSlot lockerSlot = _event.slot as LockerSlot;
        // Only locker slots accept a drop. An occupied locker goes through ConfirmChoiceEvent with
        // the same slot, panel and replaced item that the direct RealeaseOnLockerEvent takes. An
        // empty one is released at once with no replaced item.
        if (lockerSlot != null)
        {
            if (lockerSlot.Item != null)
            {
                EventManager.AddEvent(new ConfirmChoiceEvent(TextManager.getTextManager().GetText("AdventurersGuild_Locker_Confirm"), typeof(RealeaseOnLockerEvent), new object[] { slot, _event.panel, lockerSlot.Item }));
            }
            else
            {
                EventManager.AddEvent(new RealeaseOnLockerEvent(slot, _event.panel, null));
            }
        }
    }

    public virtual void ProcessGameEvent(DragVetoSlotReleaseEvent _event)
    {
        if (draggedItem == null)
            return;

        int slot = -1;

        // The index is the button's position in the panel's VetoButtons and is used directly into
        // kingdom.VetoItems, so the two lists must line up.
        for (int i = 0; i < _event.panel.VetoButtons.Count; ++i)
        {
            if (_event.panel.VetoButtons[i] == _event.button)
            {
                slot = i;
                break;
            }
        }

        if (slot == -1)
        {
            return;
        }

        // A filled veto slot asks for confirmation first, reusing the locker confirmation text.
        if (KingdomManager.kingdom.VetoItems[slot] != null)
        {
            EventManager.AddEvent(new ConfirmChoiceEvent(TextManager.getTextManager().GetText("AdventurersGuild_Locker_Confirm"), typeof(RealeaseOnVetoSlotEvent), new object[] { slot, _event.panel }));
        }
        else
        {
            EventManager.AddEvent(new RealeaseOnVetoSlotEvent(slot, _event.panel));
        }
    }

    public virtual void ProcessGameEvent(VetoItemEvent _event)
    {
        // Writes only when the type changes, so repeating a veto neither records it again nor
        // queues another save.
        if (KingdomManager.kingdom.VetoItems[_event.vetoIndex] != _event.newItemType.Type)
        {
            KingdomManager.kingdom.VetoItems[_event.vetoIndex] = _event.newItemType.Type;
            KingdomManager.AddSaveEvent(_event);
            if (!InfoCarrier.GetInfoCarrier().IsLoading)
            {
                EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
            }
        }
    }

    public virtual void ProcessGameEvent(VetoClearConfirmEvent _event)
    {
        // Clearing and the panel refresh are both queued, in that order.
        EventManager.AddEvent(new VetoClearEvent(_event.vetoIndex));

        EventManager.AddEvent(new UIRefreshPanelEvent(_event.panel));
    }

    public virtual void ProcessGameEvent(VetoClearEvent _event)
    {
        // Clearing an already empty slot does nothing.
        if (KingdomManager.kingdom.VetoItems[_event.vetoIndex] != null)
        {
            KingdomManager.kingdom.VetoItems[_event.vetoIndex] = null;
            KingdomManager.AddSaveEvent(_event);
            if (!InfoCarrier.GetInfoCarrier().IsLoading)
            {
                EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
            }
        }
    }

    public virtual void ProcessGameEvent(AddVetoSlotEvent _event)
    {
        // Veto slots are capped at 7, and each new slot starts empty as null.
        if (KingdomManager.kingdom.VetoItems.Count < 7)
        {
            KingdomManager.kingdom.VetoItems.Add(null);
            KingdomManager.AddSaveEvent(_event);
            if (!InfoCarrier.GetInfoCarrier().IsLoading)
            {
                EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
            }
        }
    }

    public virtual void ProcessGameEvent(SetEntireEconomyEvent _event)
    {
        // Ignored while loading. Otherwise every known trophy price is set to the event's value.
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            SetEntireEconomy(_event.value);
        }
    }

    public virtual void ProcessGameEvent(SetupMultiplierDungeon _event)
    {
        // A victory in the golden dungeon uses up the bonus. The golden type is cleared and a
        // random quest reset is queued, so a new golden dungeon is picked below.
        if (InfoCarrier.GetInfoCarrier().PrevDungeon != null && InfoCarrier.GetInfoCarrier().PrevDungeon == InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type)
        {
            if (InfoCarrier.GetInfoCarrier().ScoreData.victory)
            {
                InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType = new TypeWrapper(); //Should be the null value
                EventManager.AddEventAtEndOfQueue(new ResetRandomQuestEvent(true));
            }
        }

        //if the Dungeon multiplier hasn't been set yet, set it
        if (InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type == null)
        {
            // Redraws until the dungeon is not Vicious, has a difficulty, and is not
            // TowerDungeon01. The list needs at least one such dungeon, or the loop never ends.
            int rando = UnityEngine.Random.Range(0, KingdomManager.kingdom.Dungeons.Count);
            while (KingdomManager.kingdom.Dungeons[rando].Dungeon.DifficultyRating == Difficulty.Vicious
                    || KingdomManager.kingdom.Dungeons[rando].Dungeon.DifficultyRating == Difficulty.NoDifficulty
                    || KingdomManager.kingdom.Dungeons[rando].Dungeon.GetType() == typeof(TowerDungeon01))
            {
                rando = UnityEngine.Random.Range(0, KingdomManager.kingdom.Dungeons.Count);
            }

            InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType = new TypeWrapper(KingdomManager.kingdom.Dungeons[rando].Dungeon.GetType());

            // Saved unless loading, so the chosen dungeon is written with the kingdom.
            if (!InfoCarrier.GetInfoCarrier().IsLoading)
            {
                EventManager.AddEvent(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType()));
            }
        }

        //Iff it's set, add text to the dungeon that's the golden dungeon
        foreach (DungeonBuildingBase dung in KingdomManager.kingdom.Dungeons)
        {
            // Appends the golden bonus text, looked up through TextManager, to the description of
            // the first matching dungeon.
            if (dung.Dungeon.GetType() == InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type)
            {
                dung.Description += "\n!#a#!" + TextManager.getTextManager().GetText("Kingdom_map_golden_bonus");
                break;
            }
        }
    }

    public void SetEntireEconomy(int _value)
    {
        // Snapshots the keys so each value can be reassigned without writing to the dictionary
        // while its Keys collection is being enumerated.
        List<Type> OldMonsterTypes = new List<Type>(KingdomManager.kingdom.MonsterTrophyValues.Keys);
        foreach (var older in OldMonsterTypes)
        {
            KingdomManager.kingdom.MonsterTrophyValues[older] = _value;
        }
    }

    public void ReduceEntireEconomy(int _reduction)
    {
        List<Type> OldMonsterTypes = new List<Type>(KingdomManager.kingdom.MonsterTrophyValues.Keys);
        foreach(var older in OldMonsterTypes)
        {
            // Floored at 75, the same as minValue in the trophy handler. For example, 80 reduced
            // by 10 becomes 75.
            KingdomManager.kingdom.MonsterTrophyValues[older] = Mathf.Max(KingdomManager.kingdom.MonsterTrophyValues[older] - _reduction, 75);
        }
    }

    public virtual void ProcessGameEvent(LoadRunsCompleteEvent _event)
    {
        // Rebuilds every building's prep overlay buttons after the runs load, covering the
        // rebuilds skipped while loading.
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings){
            building.SetupPrepOverlayButtons();
        }
        if (InfoCarrier.GetInfoCarrier().ScoreData.victory)
        {
            // A victorious run with survival set fixes the gamble price at 500. Otherwise it is
            // left unchanged.
            if (InfoCarrier.GetInfoCarrier().ScoreData.survival)
            {
                InfoCarrier.GetInfoCarrier().GamblePrice = 500;
            }
        }
    }
}
