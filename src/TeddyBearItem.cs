/*
 * A teddy bear item gives a random perk and flaw on each level-up. When the item is added to an
 * inventory, it draws 20 perk and flaw indices and registers a TeddyBearHandler. It then queues a
 * TeddyBearTriggerEvent carrying its lists. The handler takes those list references from the
 * trigger event and must receive it before any LevelUpEvent, because the lists are unset until
 * then. Each level-up consumes the next pair, applies its effects and rewrites the item's
 * description. Removing the item queues a TeddyBearRemoveEvent, which makes the handler unregister
 * itself.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TeddyBearHandler : GameEventHandler
{
    /// <summary>
    /// Same list objects as the item's perk and flaw, received through TeddyBearTriggerEvent.
    /// </summary>
    private List<int> perk;
    private List<int> flaw;
    /// <summary>
    /// Index of the next perk/flaw pair to use. It starts at 0 for each new handler.
    /// </summary>
    private int count;
    private TeddyBearItem item;

	public TeddyBearHandler(TeddyBearItem _item) : base(50)
	{
        // Subscribes to exactly the event types that have ProcessGameEvent overloads below.
        typeList.Add(typeof(TeddyBearTriggerEvent));
        typeList.Add(typeof(TeddyBearRemoveEvent));
        typeList.Add(typeof(LevelUpEvent));

        item = _item;
	}

    /// <summary>
    /// Euclidean distance between two grid cells. For example, (0,0) to (3,4) gives 5.
    /// </summary>
    protected float CheckDistance(int x1, int y1, int x2, int y2)
    {
        float xs = x1 - x2;
        float ys = y1 - y2;

        return Mathf.Sqrt(xs*xs + ys*ys);
    }

    public void ProcessGameEvent(TeddyBearRemoveEvent _event)
    {
        EventManager.RemoveHandler(this);
    }

    public void ProcessGameEvent(LevelUpEvent _event)
    {
        // Clamps to the last entry once the lists are exhausted. With 20 entries, the 21st and
        // every later level-up reuse entry 19.
        if (count > (perk.Count - 1))
        {
            count = perk.Count - 1;
        }
        int iPerk = perk[count];
        int iFlaw = flaw[count];
        count++;

        // Rewrites the description before the effects run, so it always shows the pair just
        // applied.
        item.SetDescription(iPerk, iFlaw);

        // Perks come from Random.Range(0, 5), so only cases 0 to 4 occur.
        switch(iPerk)
        {
            case 0:
            {
                EventManager.AddEvent(new EarnGoldEvent(_event.player, 3));
                break;
            }
            case 1:
            {
                _event.player.BonusDamagePercentage += 5;
                break;
            }
            case 2:
            {
                PhysicalResistEffect physEffect = new PhysicalResistEffect(_event.player.Effects, 4, GameManager.player.MaxResistance);
                _event.player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physEffect);

                MagicResistEffect magEffect = new MagicResistEffect(_event.player.Effects, 4, GameManager.player.MaxResistance);
                _event.player.Effects.AddEffectInstance(typeof(MagicResistEffect), magEffect);
                break;
            }
            case 3:
            {
                _event.player.ManaMax += 1;
                break;
            }
            case 4:
            {
                _event.player.HealthMax += 3;
                break;
            }
            default:
            {
                break;
            }
        }

        // Flaws come from Random.Range(0, 4), so only cases 0 to 3 occur.
        switch(iFlaw)
        {
            case 0:
            {
                EventManager.AddEvent(new PlayerTryPoisonEvent(_event.player, null));
                break;
            }
            case 1:
            {
                EventManager.AddEvent(new PlayerTryManaBurnEvent(_event.player, null));
                break;
            }
            case 2:
            {
                // Collects every clear tile without pickups on the current grid. If none exist,
                // the player is not moved.
                List<GridPos> possibleLocs = new List<GridPos>();
                GridPos pos = new GridPos();

                GridLevel currentGrid = GameManager.gridManager.CurrentGrid;

                for (int x = 0; x < currentGrid.xBlocks; x ++)
                {
                    for (int y = 0; y < currentGrid.yBlocks; y ++)
                    {
                        if (currentGrid.IsClear(x, y) && !currentGrid.HasPickups(x, y))
                        {
                            possibleLocs.Add(new GridPos(x, y));
                        }
                    }
                }

                if (possibleLocs.Count > 0)
                {
                    pos = possibleLocs[UnityEngine.Random.Range(0, possibleLocs.Count)];

                    // Both events go to the end of the queue, so the teleport animation and move
                    // run after everything already queued.
                    EventManager.AddEventAtEndOfQueue(new AnimTeleportEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), pos, 0.1f));
                    EventManager.AddEventAtEndOfQueue(new MoveEvent(pos.x, pos.y));
                }
                break;
            }
            case 3:
            {
                // Scans a 9x9 square around the player, and the distance test trims it to a circle
                // of radius 4. For example, offset (4,0) is revealed, while (3,3) at about 4.24 is
                // skipped. Only in-bounds, unrevealed tiles are queued.
                for (int x = -4; x <= 4; x ++)
                {
                    for (int y = -4; y <= 4; y ++)
                    {
                        if ((GameManager.gridManager.CurrentGrid.InBounds(new GridPos(_event.player.GridPosX + x, _event.player.GridPosY + y))) && (CheckDistance(_event.player.GridPosX, _event.player.GridPosY, _event.player.GridPosX + x, _event.player.GridPosY + y) <= 4) && !GameManager.gridManager.CurrentGrid.IsRevealed(_event.player.GridPosX + x, _event.player.GridPosY + y))
                        {
                            EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(_event.player.GridPosX + x, _event.player.GridPosY + y), 0.001f));
                            EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, _event.player.GridPosX + x, _event.player.GridPosY + y));
                        }
                    }
                }
                break;
            }
            default:
            {
                break;
            }
        }
    }

    public void ProcessGameEvent(TeddyBearTriggerEvent _event)
    {
        // Stores references, not copies, so the handler reads whatever the item's lists hold.
        perk = _event.perk;
        flaw = _event.flaw;
    }
}

/// <summary>
/// Holds the perk and flaw sequences for one bear, and its description reflects the latest
/// level-up.
/// </summary>
public class TeddyBearItem : InventoryItem
{
    private List<int> perk;
    private List<int> flaw;

	public TeddyBearItem() : base(0,10, TextManager.getTextManager().GetText("InvItemName_TeddyBear"), "textures/Bang", InventoryItemType.Item)
	{
        description = TextManager.getTextManager().GetText("InvItemDescription_TeddyBear");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TeddyBear");
        SetAllSpriteNumbers(3077);

        perk = new List<int>();
        flaw = new List<int>();
	}

    /// <summary>
    /// Each call appends 20 more pairs and registers a new handler whose index starts at 0.
    /// </summary>
    public override void AddedToInventory(PlayerObject _player)
    {
        for (int i = 0; i < 20; i ++)
        {
            // Random.Range with integer arguments excludes the upper bound, giving perks 0 to 4
            // and flaws 0 to 3.
            perk.Add(UnityEngine.Random.Range(0, 5));
            flaw.Add(UnityEngine.Random.Range(0, 4));
        }

        // The handler is registered before the trigger event is queued, so it is in place to
        // receive the lists.
        EventManager.AddHandler(new TeddyBearHandler(this));

        EventManager.AddEvent(new TeddyBearTriggerEvent(_player, perk, flaw));

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        EventManager.AddEvent(new TeddyBearRemoveEvent(_player, perk, flaw));

        base.RemovedFromInventory(_player);
    }

    /// <summary>
    /// The description is rebuilt from the base text each time, so only the current pair is
    /// appended. For example, perk 2 gives the text key "InvItemDescription_TeddyBearPerk02",
    /// because Mathf.Floor returns 2 as a float that prints as "2".
    /// </summary>
    public virtual void SetDescription(int _perk, int _flaw)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_TeddyBear") + TextManager.getTextManager().GetText("InvItemDescription_TeddyBearPerk0" + Mathf.Floor(_perk)) + TextManager.getTextManager().GetText("InvItemDescription_TeddyBearFlaw0" + Mathf.Floor(_flaw));
    }
}

/// <summary>
/// Signals that the bear left an inventory. The handler reacts by removing itself from
/// EventManager.
/// </summary>
public class TeddyBearRemoveEvent : GameEvent
{
    public PlayerObject player;
    public List<int> perk;
    public List<int> flaw;

    public TeddyBearRemoveEvent(PlayerObject _player, List<int> _perk, List<int> _flaw)
    {
        player = _player;
        perk = _perk;
        flaw = _flaw;
    }
}

/// <summary>
/// Carries the item's list references to the newly registered handler.
/// </summary>
public class TeddyBearTriggerEvent : GameEvent
{
    public PlayerObject player;
    public List<int> perk;
    public List<int> flaw;

    public TeddyBearTriggerEvent(PlayerObject _player, List<int> _perk, List<int> _flaw)
    {
        player = _player;
        perk = _perk;
        flaw = _flaw;
    }
}
