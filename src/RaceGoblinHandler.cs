/*
 * Awards conversion-bonus experience that starts at 5 and grows by one after each real award. The
 * simulated path predicts the total for several conversions without changing the counter.
 */
using UnityEngine;

public class RaceGoblinHandler : GameEventHandler
{
	private int stack = 5;
	public RaceGoblinHandler()
	: base(5) 
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		simulatedTypeList.Add(typeof(PlayerConvertBonusEvent));
	}// end constructor
		
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		EventManager.AddEvent(new ExperienceEvent(_event.player, null, stack, stack));
		stack++;
	}// end ProcessGameEvent()
	
	public void ProcessSimulatedGameEvent(PlayerConvertBonusEvent _event)
	{
		int xp = 0;
		for(int i = 0; i < _event.conversions; i++)
		{
			// Sums stack through stack + conversions - 1. For example, stack 5 with 3 conversions
			// gives 5 + 6 + 7 = 18.
			xp += (stack + i);
		}// end for
		EventManager.AddSimulatedEvent(new ExperienceEvent(_event.player, null, xp));
	}// end ProcessSimulatedGameEvent
	
}//end class
