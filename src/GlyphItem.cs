/*
 * Magical inventory item that, when used, builds a game event of a configured type through
 * reflection and queues it behind a mana event carrying the owner-adjusted cost. The constructor
 * can change the conversion value according to the active preparations. Hovering queues the same
 * chain as simulated events for a preview, and CanUseNow refuses use while the adjusted cost
 * exceeds the owner's mana.
 */
using System;
using System.Reflection;

public class GlyphItem : InventoryItem
{
    /// <summary>
    /// Base mana cost; every use, preview and CanUseNow check first passes it through CalcManaCost
    /// on the owner.
    /// </summary>
    protected int manaCost;
    /// <summary>
    /// The first constructor that GetConstructors returns for this type is invoked with (owner,
    /// this glyph), so it must accept exactly those two arguments.
    /// </summary>
    protected Type useEventType;
    /// <summary>
    /// Set to true by this constructor, which selects SpendManaEvent; false makes UseItem and
    /// MouseOverItem queue CheckManaEvent instead.
    /// </summary>
    protected bool spendManaImmediately;
    protected string longDescription;

    public GlyphItem(int _value, int _conversionValue, int _manaCost, Type _useEventType, string _name, string _spriteName)
        : base(_value, _conversionValue, _name, _spriteName, InventoryItemType.Magical)
    {
        manaCost = _manaCost;
        useEventType = _useEventType;
        spendManaImmediately = true;

        usable = true;

        // Only a conversion value of exactly 100 is changed. With several matching preparations,
        // the last one in the list wins; for example, Extra followed by Defend ends at 150.
        if (conversionValue == 100)
        {
            // Cap Conversion. Depends on Preperation.

            foreach (BuildingSlot preperation in InfoCarrier.GetInfoCarrier().Preparations)
            {
                // Magnet Extraordinaire = 20% Discount
                if (preperation.GetType() == typeof(GlyphMagnet_Extra))
                {
                    conversionValue = 80;
                }

                // Magnet of Defense
                if (preperation.GetType() == typeof(GlyphMagnet_Defend))
                {
                    conversionValue = 50 +  100;
                }
            }
        }
    }

    public int ManaCost
    {
        get { return manaCost; }
        set { manaCost = value; }
    }

    public override string Explanation
    {
        get { return explanation; }
    }

    public string LongDescription
    {
        get { return longDescription; }
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);

        if (showCodex)
        {
            // The codex entry is keyed by the runtime type's full name, so each glyph subclass
            // gets its own entry.
            EventManager.AddEvent(new CodexAddGlyphEntryEvent(this.GetType().ToString()));
        }
    }

    public override void UseItem()
    {
        int cost = owner.CalcManaCost(manaCost);

        ConstructorInfo[] infos = useEventType.GetConstructors();
        // This handler is passed into the mana event, together with a NotEnoughManaEvent as the
        // fallback when the owner cannot pay.
        GameEvent handler = (GameEvent)infos[0].Invoke(new System.Object[] { owner, this });

        if (spendManaImmediately)
        {
            EventManager.AddEvent(new SpendManaEvent(owner, cost, handler, new NotEnoughManaEvent(owner, this)));
        }
        else
        {
            EventManager.AddEvent(new CheckManaEvent(owner, cost, handler, new NotEnoughManaEvent(owner, this)));
        }

        base.UseItem();
    }

    public override void MouseOverItem()
    {
        base.MouseOverItem();

        // The preview is skipped when the glyph can't be used, so no simulated mana events are
        // queued for an unaffordable cost.
        if (CanUseNow())
        {
            int cost = owner.CalcManaCost(manaCost);

            ConstructorInfo[] infos = useEventType.GetConstructors();

            GameEvent handler = (GameEvent)infos[0].Invoke(new System.Object[] { owner, this });

            if (spendManaImmediately)
            {
                EventManager.AddSimulatedEvent(new SpendManaEvent(owner, cost, handler, new NotEnoughManaEvent(owner, this)));
            }
            else
            {
                EventManager.AddSimulatedEvent(new CheckManaEvent(owner, cost, handler, new NotEnoughManaEvent(owner, this)));
            }
        }
    }

    public override bool CanUseNow()
    {
        bool returnValue = base.CanUseNow();

        // The check is strictly greater: with 5 mana, an adjusted cost of 5 stays usable and a
        // cost of 6 does not.
        if (Owner.CalcManaCost(ManaCost) > Owner.Mana)
        {
            returnValue = false;
        }

        return returnValue;
    }
}
