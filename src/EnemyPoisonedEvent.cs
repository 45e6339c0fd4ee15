/*
 * Event carrying the player and the enemy for a poisoning that has happened. ToString includes the
 * enemy's name and level, so a null enemy throws there.
 */
using UnityEngine;

public class EnemyPoisonedEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyPoisonedEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    //------------------------------------------------------------
    //Default functions
    //------------------------------------------------------------
    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' of level " + enemy.Level + " poisoned.";
    }
}//end of EnemyPoisonedEvent
