/// <summary>
/// On each enemy death, gives the player 1 mana unless the enemy carries NoExperienceEffect or the
/// player has ManaBurnEffect.
/// </summary>
public class BlueBeadHandler : GameEventHandler
{
	public BlueBeadHandler() : base(5)
	{
		typeList.Add(typeof(EnemyDeathEvent));
	}
	public void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) && !_event.player.Effects.CheckEffect(typeof(ManaBurnEffect)))
		{
			_event.player.AddMana(1);
		}
	}
}
