/*
 * Event with no data of its own. ToString appends a fixed message about enemies being cured of
 * poison.
 */
using UnityEngine;

public class EnemyPoisonCureEvent : GameEvent
{
    //------------------------------------------------------------
    //Default functions
    //------------------------------------------------------------
    public override string ToString()
    {
        return base.ToString() + " Enemies cured of poison";
    }
}//end of EnemyPoisonCureEvent
