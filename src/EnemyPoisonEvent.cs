/*
 * Event carrying the player and the enemy targeted by a poison attempt. EnemyPoisonedEvent is the
 * separate event whose text reports the poisoning as done. ToString reads enemy.Name, so a null
 * enemy throws there.
 */
using UnityEngine;

public class EnemyPoisonEvent : GameEvent
{
    //------------------------------------------------------------
    //Data members
    //------------------------------------------------------------
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyPoisonEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    //------------------------------------------------------------
    //Default functions
    //------------------------------------------------------------
    public override string ToString()
    {
        return base.ToString() + " Trying to poison Enemy '" + enemy.Name + "'.";
    }
}//end of EnemyPoisonEvent class
