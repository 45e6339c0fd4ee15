/*
 * Event carrying an enemy; its handler shows the slave's line as a game-event bubble over that
 * enemy.
 */
using UnityEngine;

public class FindNagaEvent2 : GameEvent
{
	public EnemyBase item; //This is what we found.
	
	public FindNagaEvent2(EnemyBase _item)
	{
		item = _item;
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "found the naga commander ";
	}
}
