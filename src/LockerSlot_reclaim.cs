/// <summary>
/// A faded locker slot whose tooltip is always the reclaim text. On activation it asks the player
/// to confirm paying the reclaim fee for the held item, or shows a refusal when there is too little
/// gold.
/// </summary>
public class LockerSlot_reclaim : LockerSlot
{
    /// <summary>
    /// Field initializers run before constructor bodies, so cost becomes 50 in both constructors.
    /// </summary>
    private int reclaimFee = 50;

    public LockerSlot_reclaim()
    {
        listText = string.Empty;
        cost = reclaimFee;
        faded = true;
    }

    public LockerSlot_reclaim(InventoryItem _item)
    {
        item = _item;
        cost = reclaimFee;
        faded = true;
    }

    public override string ToolTip
    {
        get
        {
            return TextManager.getTextManager().GetText("AdventurersGuild_Locker_Reclaim");
        }
    }

    public override void Activate(BuildingBase _building, InfoPanelBase _panel)
    {
        // The test uses >=, so exactly 50 gold is enough. The confirm event passes the item's type
        // and the fee as arguments for ReclaimLockerEvent.
        if (KingdomManager.kingdom.Gold >= reclaimFee)
        {
            EventManager.AddEvent(new ConfirmChoiceEvent(TextManager.getTextManager().GetText("AdventurersGuild_Locker_ConfirmReclaim"), typeof(ReclaimLockerEvent), new object[] { item.GetType(), reclaimFee }));
        }
        else
        {
            EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("AdventurersGuild_Locker_Reclaim_Deny")));
        }
        // This runs after either branch and refreshes the building's overlay for the current
        // kingdom state.
        _building.SetStateOverlay(KingdomManager.kingdom.CurrentState);
    }
}
