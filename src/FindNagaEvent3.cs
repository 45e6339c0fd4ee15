/*
 * Event carrying an enemy; its handler shows the soldier's line with that enemy's portrait over
 * it.
 */
using UnityEngine;

public class FindNagaEvent3 : GameEvent
{
	public EnemyBase item; //This is what we found.
	
	public FindNagaEvent3(EnemyBase _item)
	{
		item = _item;
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "found the naga commander ";
	}
}
