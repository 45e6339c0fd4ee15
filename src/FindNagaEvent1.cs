/*
 * Event carrying an enemy; its handler completes the Naga quest and plays four commander lines.
 */
using UnityEngine;

public class FindNagaEvent1 : GameEvent
{
	public EnemyBase item; //This is what we found.
	
	public FindNagaEvent1(EnemyBase _item)
	{
		item = _item;
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + "found the naga commander ";
	}
}
