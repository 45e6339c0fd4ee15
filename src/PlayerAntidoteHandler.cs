/// <summary>
/// One-shot poison immunity. On addition, if a handler of this type is already registered, the new
/// one removes itself; otherwise it grants ImmunePoisonEffect_once. The first enemy poison strike
/// then unregisters the handler and takes the effect away.
/// </summary>
public class PlayerAntidoteHandler : GameEventHandler
{
	public PlayerAntidoteHandler() 
	{
		typeList.Add (typeof(EnemyPoisonStrikeEvent));
	}

	public override void PreAdditionHook()
	{
		GameEventHandler possibleOldA = EventManager.GetHandlerByType (typeof(PlayerAntidoteHandler));
		if(possibleOldA != null)
		{
			EventManager.RemoveHandler(this);
		}
		else
		{
			PlayerObject.GetPlayer().Effects.AddEffect(typeof(ImmunePoisonEffect_once));
		}
		base.PreAdditionHook ();
	}

	public virtual void ProcessGameEvent(EnemyPoisonStrikeEvent _event)
	{
		EventManager.RemoveHandler (this);
		_event.player.Effects.RemoveEffect (typeof(ImmunePoisonEffect_once));
	}
}
