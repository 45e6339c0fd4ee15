/*
 * Event carrying a player and a petrified enemy. ToString reads the enemy's Name and Level, so a
 * null enemy throws when it is logged.
 */
using UnityEngine;

public class EnemyPetrifyEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyPetrifyEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    //------------------------------------------------------------
    //Default functions
    //------------------------------------------------------------
    public override string ToString()
    {
        return base.ToString() + " Enemy '" + enemy.Name + "' of level " + enemy.Level + " has been petrified";
    }
}//end of EnemyPetrifyEvent
