using UnityEngine;

/// <summary>
/// Enemy knockes the player back
/// </summary>
public class EnemyDealKnockBackEvent : GameEvent
{
    public EnemyBase enemy;
    public PlayerObject player;
    public AttackInfoObject attackInfo;
    public int knockDamage;

    public EnemyDealKnockBackEvent(EnemyBase _enemy, PlayerObject _player, int _knockDamage, AttackInfoObject _attackInfo)
    {
        enemy = _enemy;
        player = _player;
        knockDamage = _knockDamage;
        attackInfo = _attackInfo;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' knocks player back";
    }
}

/// <summary>
/// Enemy deals melee damage to player, direction is determined by position relative to player and player facing direction.
/// </summary>
public class EnemyDealMeleeDamageEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    /// <summary>
    /// Only used to time retaliation and follow-up attacks.
    /// </summary>
    public float delay; //Used when calculating retaliation or follow up attacks
    public bool allowRetaliation;
    public bool dealsDamage; //If this attack deals damage, or just "dodges" the player as a skill.
    public AttackInfoObject attackInfo;

    public EnemyDealMeleeDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation, float _delay, bool _dealsDamage, AttackInfoObject _attackInfo)
    {
        player = _player;
        enemy = _enemy;
        damage = _damage;
        dealsDamage = _dealsDamage;
        allowRetaliation = _allowRetaliation;
        delay = _delay;
        attackInfo = _attackInfo;
        // Not stored, unlike events that keep the default.
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + " (Damage: " + damage + ", delay: " + delay + ")";
    }
}

/// <summary>
/// Enemy has died, remove from tile, gain xp...
/// </summary>
public class EnemyDeathEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    /// <summary>
    /// Starts at zero; set later by other code.
    /// </summary>
    public int predictedExperience;

    public EnemyDeathEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        predictedExperience = 0;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' of level " + enemy.Level + " dies";
    }
}

/// <summary>
/// Enemy is struck by a death gaze.
/// </summary>
public class EnemyDeathGazeEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    public int finalPlayerHealth;
    public int finalEnemyHealth;

    public EnemyDeathGazeEvent(PlayerObject _player, EnemyBase _enemy, int _damage)
    {
        player = _player;
        enemy = _enemy;
        damage = _damage;
    }

    public override string ToString()
    {
        return base.ToString() + " Enemy death gazed at.";
    }
}

/// <summary>
/// Handles spawning item drops.
/// </summary>
public class EnemyDropHandler : GameEventHandler
{
    /// <summary>
    /// Runs as a separate handler, so the drop spawns from the same death event that removes the
    /// enemy.
    /// </summary>
    public EnemyDropHandler() : base(5)
    {
        //Game event types handled by this event handler
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.DropItem != null)
        {
            // Drops at the enemy's tile, only when it has an item.
            EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), _event.enemy.DropItem));
        }
    }
}
