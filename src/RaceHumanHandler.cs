/*
 * Each conversion bonus adds 10 to the player's bonus damage percentage, and these additions stack
 * with no cap here.
 */
using UnityEngine;

public class RaceHumanHandler : GameEventHandler
{
	public RaceHumanHandler()
	: base(5) 
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
	}// end constructor
		
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.BonusDamagePercentage += 10;
	}// end ProcessGameEvent()
}//end class
