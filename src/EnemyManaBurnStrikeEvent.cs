/*
 * Event carrying the player and the enemy of a mana-burn strike. Its ToString adds fixed text that
 * names neither of them.
 */
using UnityEngine;

public class EnemyManaBurnStrikeEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public EnemyManaBurnStrikeEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    //------------------------------------------------------------
    //Default functions
    //------------------------------------------------------------
    public override string ToString()
    {
        return base.ToString() + " Player Mana Burned";
    }
}//end of EnemyManaBurnStrikeEvent
