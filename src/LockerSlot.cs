/// <summary>
/// A preparation slot that may hold an inventory item. Its tooltip, list text, sprite and hue come
/// from the item when one is present, and fall back to defaults when the slot is empty. Activating
/// it during preparation makes it the building's current prep. InventoryGeneration gives the player
/// a fresh instance of the held item's type.
/// </summary>
public class LockerSlot : OccupiedSlot
{
    public LockerSlot()
    {
        listText = string.Empty;
        // The empty slot gets a cost of -1 and an empty list text; the item constructor sets
        // neither of these.
        cost = -1;
    }

    public LockerSlot(InventoryItem _item)
    {
        item = _item;
    }

    public override string ToolTip
    {
        get
        {
            // An item's tooltip is its description after a fixed prefix; an empty slot shows the
            // localized locker text instead.
            if (item != null)
                return "!#m#!" + item.Description;
            return TextManager.getTextManager().GetText("AdventurersGuild_Locker_Desc");
        }
    }

    public override string ListText
    {
        get
        {
            if (item != null)
                return item.Name;
            return string.Empty;
        }
    }

    public override int Cost
    {
        get
        {
            return cost;
        }
        set
        {
            cost = value;
        }
    }

    public override int GetSpriteNumber()
    {
        if (item != null)
            return item.SpriteNumber;
        return -1;
    }

    public override float GetHueShift()
    {
        if (item != null)
            return item.HueShift;
        return 0f;
    }

    public override void InventoryGeneration()
    {
        PlayerObject player = PlayerObject.GetPlayer();

        // This builds a new instance of the stored item's runtime type instead of handing over the
        // stored object, so item must not be null here.
        InventoryItem _item = (InventoryItem)InstanceBuilder.Build(item.GetType());

        // This clears only the GuildAchievement flag bit and keeps every other type flag.
        _item.ItemType = _item.ItemType & ~InventoryItemType.GuildAchievement;
        _item.FromLocker = true;
        EventManager.AddEvent(new InventoryAddItemEvent(player, _item));
    }

    public override void Activate(BuildingBase _building, InfoPanelBase _panel)
    {
        // Nothing happens outside the Preparation state or when the slot holds no item.
        if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation && item != null)
        {
            if (_building.CurrentPrep != null)
            {
                // When this building already has a prep, only that one is removed.
                EventManager.AddEvent(new RemovePrepEvent(_building.CurrentPrep));
            }
            else
            {
                foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
                {
                    // Otherwise, every building's prep whose exact type is LockerSlot or
                    // BackpackSlot is removed. Subclasses such as LockerSlot_reclaim fail this
                    // exact type test.
                    if (building.CurrentPrep != null && (building.CurrentPrep.GetType() == typeof(LockerSlot) || building.CurrentPrep.GetType() == typeof(BackpackSlot)))
                    {
                        EventManager.AddEvent(new RemovePrepEvent(building.CurrentPrep));
                    }
                }
            }

            // This reads CurrentPrep after the removal events were queued. The add and the panel
            // close happen only when CurrentPrep does not already hold this slot.
            if (_building.CurrentPrep != this)
            {
                EventManager.AddEvent(new AddPrepEvent(this, _building));
                EventManager.AddEvent(new UIClosePanelEvent(_panel));
            }
        }
    }
}
