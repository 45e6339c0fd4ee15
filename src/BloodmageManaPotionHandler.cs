using UnityEngine;

/// <summary>
/// Mana potion handler that also grants Sanguine when the Power Hungry effect is active.
/// </summary>
public class BloodmageManaPotionHandler : ManaPotionHandler
{
	public BloodmageManaPotionHandler ()
	{}
	
	//This gets called before the handler is added to the stack
	public override  void PreAdditionHook()
	{
		//Replace the plain mana potion handler if one is registered
		GameEventHandler ourHandler = EventManager.GetHandlerByType(typeof(ManaPotionHandler));
		
		if(ourHandler != null)
		{
			//Remove the handler
			EventManager.RemoveHandler(ourHandler);
		}
	}	
	
	public override void ProcessGameEvent(QuaffManaPotionEvent _event)
	{
		base.ProcessGameEvent(_event);
		
		// Checks the global player but gives the effect to the event's player; both refer to one
		// hero only while they match.
		if(GameManager.player.Effects.CheckEffect(typeof(BloodMagePowerHungryEffect)))
		{
			// Sanguine at 0.02 heals 2% of max health per pool drunk, e.g. 2 health at 100 max.
			_event.player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(_event.player.Effects, 0.02f));
		} 
	}
	
	public override void ProcessSimulatedGameEvent(QuaffManaPotionEvent _event)
	{
		base.ProcessSimulatedGameEvent(_event);
	}
}
