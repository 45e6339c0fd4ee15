/// <summary>
/// Handler for PlayerDealMeleeDamageEvent. Before it is added, it gives the player
/// OnceOffFirstStrikeEffect unless FirstStrikeEffect is already present. The first melee event then
/// unregisters the handler and removes that effect.
/// </summary>
public class OnceOffFirstStrikeHandler : GameEventHandler
{
	public OnceOffFirstStrikeHandler()
	{
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
	}

	public override void PreAdditionHook()
	{
		if (!PlayerObject.GetPlayer().Effects.CheckEffect(typeof(FirstStrikeEffect)))
		{
			PlayerObject.GetPlayer().Effects.AddEffect(typeof(OnceOffFirstStrikeEffect));
		}
		base.PreAdditionHook();
	}

	public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		RemoveHandler();
	}

	protected void RemoveHandler()
	{
		EventManager.RemoveHandler(this);
		PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(OnceOffFirstStrikeEffect));
	}
}
