/// <summary>
/// Event handler for a stone sigil: each enemy death without the no-experience effect gives the
/// player one piety, until a remove-sigil event unregisters the handler.
/// </summary>
public class StoneSigilHandler : GameEventHandler
{
	StoneSigilItem item;

	public StoneSigilHandler(StoneSigilItem _item) : base(5)
	{
		typeList.Add(typeof(RemoveStoneSigilEvent));
		typeList.Add(typeof(EnemyDeathEvent));

		item = _item;
	}

	public void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if(!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 1));
		}
	}

	public void ProcessGameEvent(RemoveStoneSigilEvent _event)
	{
		EventManager.RemoveHandler(this);
	}
}
