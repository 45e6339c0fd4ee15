/*
 * Each conversion bonus adds 2 to the player's base damage, so three conversions add 6 in total.
 */
using UnityEngine;

public class RaceOrcHandler : GameEventHandler
{
	private int stack = 1;
	public RaceOrcHandler()
	: base(5) 
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}// end constructor
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.BaseDamage += 2;
	}// end ProcessGameEvent()
}//end class
