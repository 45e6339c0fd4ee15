/// <summary>
/// Makes an armour item that gives death protection and recharges on level-up. When the item is
/// added to the inventory, it registers a NamtarWardHandler, and it removes that handler when it
/// leaves the inventory. The handler sets charged back to true on a LevelUpEvent. It also vetoes
/// attempts to use the item while it is uncharged or while the player already has a
/// DeathProtectionEffect. UseItem spends the charge by registering a PlayerDeathProtectionHandler.
/// </summary>
public class NamtarWardHandler : GameEventHandler
{
    private NamtarWardItem item;

    public NamtarWardHandler(NamtarWardItem _item)
        : base(5)
    {
        typeList.Add(typeof(LevelUpEvent));
        simulatedTypeList.Add(typeof(InventoryTryUseItemEvent));

        item = _item;
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        if (!item.charged)
        {
            item.charged = true;
            item.SetExplanation(TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Charged"));
            EventManager.AddEvent(new AudioItemChargeEvent(0.005f));
        }
    }

    public virtual void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event)
    {
        if (_event.item == item)
        {
            // This test is the exact negation of the one in UseItem, which needs the item charged
            // and the effect absent.
            if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)) || !item.charged)
                _event.canUse = false;
        }
    }
}

public class NamtarWardItem : InventoryItem
{
    NamtarWardHandler handler;

    public bool charged;

    public NamtarWardItem()
        : base(50, 100, TextManager.getTextManager().GetText("InvItemName_NamtarWard"), "textures/Bang", InventoryItemType.Armour)
    {
        itemType |= InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_NamtarWard");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Charged");

        SetAllSpriteNumbers(46081);

        usable = true;

        charged = true;
        useType = InventoryItemUseInfo.All;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        handler = new NamtarWardHandler(this);

        EventManager.AddHandler(handler);

        // Picking up the ward adds protection at once if the player has none, without spending the
        // charge, which the constructor set to true.
        if (!GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
            EventManager.AddHandler(new PlayerDeathProtectionHandler());

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Only the handler made by the latest AddedToInventory is removed. No
        // PlayerDeathProtectionHandler is removed here.
        EventManager.RemoveHandler(handler);

        base.RemovedFromInventory(_player);
    }

    public void SetExplanation(string _explanation)
    {
        explanation = _explanation;
    }

    public override void UseItem()
    {
        // base.UseItem runs before the charge check, so it runs on both branches.
        base.UseItem();

        if (charged && !GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            charged = false;
            EventManager.AddHandler(new PlayerDeathProtectionHandler());
            EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
            EventManager.AddEvent(new AudioDeathProtectEvent(0f));
            explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Uncharged");
        }
        else
        {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
        }
    }
}
