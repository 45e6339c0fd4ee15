/*
 * Defines the messages that drive the player's thought bubble. Each one except the remove event
 * carries the player and the enemy whose grid positions ThoughtBubbleHandler uses to aim the
 * bubble. Every constructor sets storeEvent to false. Otherwise the classes differ only in type,
 * and the handler uses that type to pick the icon it shows.
 */
using UnityEngine;

public class ThoughtBubbleLowerResistEvent : GameEvent
{
    #region public variables
    /// <summary>
    /// The handler reads these two references only for GridPosX and GridPosY, so neither may be
    /// null when the event is processed.
    /// </summary>
    public PlayerObject player;
    public EnemyBase enemy;
    #endregion

    #region constructor
    public ThoughtBubbleLowerResistEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
    #endregion
}

public class ThoughtBubbleManaBurnEvent : GameEvent
{
    #region public variables
    public PlayerObject player;
    public EnemyBase enemy;
    #endregion

    #region constructor
    public ThoughtBubbleManaBurnEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
    #endregion
}

public class ThoughtBubblePetrifyEvent : GameEvent
{
    #region public variables
    public PlayerObject player;
    public EnemyBase enemy;
    #endregion

    #region constructor
    public ThoughtBubblePetrifyEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
    #endregion
}

public class ThoughtBubblePoisonEvent : GameEvent
{
    #region public variables
    public PlayerObject player;
    public EnemyBase enemy;
    #endregion

    #region constructor
    public ThoughtBubblePoisonEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
    #endregion
}

/// <summary>
/// Carries no player or enemy, because its handler overload only hides the bubble and then
/// unregisters that ThoughtBubbleHandler instance, which then stops reacting to the other events.
/// </summary>
public class ThoughtBubbleRemoveEvent : GameEvent
{
    #region constructor
    public ThoughtBubbleRemoveEvent() 
        : base()
    {
        storeEvent = false;
    }
    #endregion
}

public class ThoughtBubbleSafeEvent : GameEvent
{
    #region public variables
    public PlayerObject player;
    public EnemyBase enemy;
    #endregion

    #region constructor
    public ThoughtBubbleSafeEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
    #endregion
}

/// <summary>
/// The player-and-enemy events are all built the same way. A new one also needs an entry in the
/// handler's typeList and a matching ProcessGameEvent overload.
/// </summary>
public class ThoughtBubbleVictoryEvent : GameEvent
{
    #region public variables
    public PlayerObject player;
    public EnemyBase enemy;
    #endregion

    #region constructor
    public ThoughtBubbleVictoryEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
    #endregion
}

public class ThoughtBubbleWeakenEvent : GameEvent
{
    #region public variables
    public PlayerObject player;
    public EnemyBase enemy;
    #endregion

    #region constructor
    public ThoughtBubbleWeakenEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
    #endregion
}
