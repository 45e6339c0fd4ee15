/// <summary>
/// Keeps a NagaCauldronItem's bonus and explanation current while it is held. Each player status
/// change, inventory change, potion quaff or level up it listens for queues a
/// NagaCauldronUpdateEvent. Handling that event makes the item recount its bonus.
/// </summary>
public class NagaCauldronHandler : GameEventHandler
{
    float bonus;

    NagaCauldronItem item;

    public NagaCauldronHandler(NagaCauldronItem _item) : base(999)
    {
        // typeList has one entry per ProcessGameEvent overload below. These events act only as
        // triggers; none of their data is read.
        typeList.Add(typeof(PlayerWeakenEvent));
        typeList.Add(typeof(PlayerCorrosionEvent));
        typeList.Add(typeof(PlayerPoisonedEvent));
        typeList.Add(typeof(PlayerPoisonCureEvent));
        typeList.Add(typeof(PlayerManaBurnedEvent));
        typeList.Add(typeof(PlayerManaBurnCureEvent));
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(InventoryRemoveItemEvent));
        typeList.Add(typeof(PlayerCursedEvent));
        typeList.Add(typeof(QuaffAnyPotionEvent));
        typeList.Add(typeof(LevelUpEvent));

        typeList.Add(typeof(NagaCauldronUpdateEvent));

        bonus = 0;
        item = _item;

        // Runs a first recount at once, so the potion bonus is applied as soon as the handler is
        // created.
        item.UpdateExplanation();
    }

    public void ProcessGameEvent(PlayerWeakenEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(PlayerCorrosionEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(PlayerPoisonedEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(PlayerPoisonCureEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(PlayerManaBurnedEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(PlayerManaBurnCureEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(InventoryRemoveItemEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(PlayerCursedEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(QuaffAnyPotionEvent _event)
    {
        EventManager.AddEvent(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(LevelUpEvent _event)
    {
        // Level up queues its update at the end of the queue rather than through AddEvent, so it
        // runs after the events already waiting.
        EventManager.AddEventAtEndOfQueue(new NagaCauldronUpdateEvent());
    }

    public void ProcessGameEvent(NagaCauldronUpdateEvent _event)
    {
        // The recount also changes the player's potion power, not just the text; see CalcTotal.
        item.UpdateExplanation();
    }
}
