/// <summary>
/// Event asking a player to pay manaCost; it carries the event to queue on success and, optionally,
/// one to queue on failure.
/// </summary>
public class SpendManaEvent : GameEvent
{
    public PlayerObject player;
    public int manaCost;
    public GameEvent successEvent;
    public GameEvent failEvent;

    public SpendManaEvent(PlayerObject _player, int _manaCost, GameEvent _successEvent, GameEvent _failEvent)
    {
        player = _player;
        manaCost = _manaCost;
        successEvent = _successEvent;
        failEvent = _failEvent;
    }
}

/// <summary>
/// Handles paying and checking mana in both real and simulated runs, and reacts to completed
/// payments.
/// </summary>
public class SpendManaHandler : GameEventHandler
{
    public SpendManaHandler() : base(5)
    {
        // SpendManaSuccessEvent is registered only for real runs, so simulations never trigger the
        // damage decay below.
        simulatedTypeList.Add(typeof(SpendManaEvent));
        simulatedTypeList.Add(typeof(CheckManaEvent));

        typeList.Add(typeof(SpendManaEvent));
        typeList.Add(typeof(CheckManaEvent));

        typeList.Add(typeof(SpendManaSuccessEvent));
    }

    /// <summary>
    /// Mana equal to the cost is enough. On success it spends the mana and queues the caller's
    /// success event, then a SpendManaSuccessEvent. On failure it queues failEvent only when one
    /// was given.
    /// </summary>
    public virtual void ProcessGameEvent(SpendManaEvent _event)
    {
        if (_event.player.Mana >= _event.manaCost)
        {
            _event.player.SpendMana(_event.manaCost);
            EventManager.AddEvent(_event.successEvent);
            EventManager.AddEvent(new SpendManaSuccessEvent(_event.player, _event.manaCost));
        }
        else
        {
            if (_event.failEvent != null)
            {
                EventManager.AddEvent(_event.failEvent);
            }
        }
    }

    /// <summary>
    /// Uses the global player rather than the event's. Each payment lowers BaseDamage by one while
    /// DamageDecayEffect is active, never below 1.
    /// </summary>
    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        if (GameManager.player.Effects.CheckEffect(typeof(DamageDecayEffect)) && GameManager.player.BaseDamage > 1)
        {
            GameManager.player.BaseDamage--;
        }
    }

    /// <summary>
    /// Simulation only forwards the success event; it spends no mana and raises no failure event.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(SpendManaEvent _event)
    {
        if (_event.player.Mana >= _event.manaCost)
        {
            EventManager.AddSimulatedEvent(_event.successEvent);
        }
    }

    /// <summary>
    /// Same test as spending, but mana is left untouched and no SpendManaSuccessEvent is raised.
    /// </summary>
    public virtual void ProcessGameEvent(CheckManaEvent _event)
    {
        if (_event.player.Mana >= _event.manaCost)
        {
            EventManager.AddEvent(_event.successEvent);
        }
        else
        {
            if (_event.failEvent != null)
            {
                EventManager.AddEvent(_event.failEvent);
            }
        }
    }

    public virtual void ProcessSimulatedGameEvent(CheckManaEvent _event)
    {
        if (_event.player.Mana >= _event.manaCost)
        {
            EventManager.AddSimulatedEvent(_event.successEvent);
        }
    }
}
