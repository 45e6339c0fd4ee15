using System;

/// <summary>
/// Event that an enemy with XP opportunity has died.
/// </summary>
public class EnemyXPDeathEvent : GameEvent
{

    /// <summary>
    /// The player that killed the enemy.
    /// </summary>
    public PlayerObject player;
    /// <summary>
    /// The enemy that has died.
    /// </summary>
    public EnemyBase enemy;

    /// <summary>
    /// Constructor for the event.
    /// </summary>
    /// <param name="_player">The player that the xp goes to.</param>
    /// <param name="_enemy">The enemy that died</param>
    public EnemyXPDeathEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    /// <summary>
    /// Convert to a more human readable form.
    /// </summary>
    public override string ToString()
    {
        // enemy must not be null, because its Name and Level are read.
        return base.ToString() + " Enemy '" + enemy.Name + "' of level " + enemy.Level + " was XP-valuable";
    }
}
