/// <summary>
/// Event data for a simulated fireball: the player, the target enemy, the casting glyph and the
/// AttackInfoObject to fill in.
/// </summary>
public class SimulateNextFireballEvent : GameEvent
{
	public PlayerObject player;
	public EnemyBase enemy;
	public GlyphItem glyph;
	public AttackInfoObject attackInfo;

	public SimulateNextFireballEvent(PlayerObject _player, EnemyBase _enemy, GlyphItem _glyph, AttackInfoObject _attackInfo)
	{
		player = _player;
		enemy = _enemy;
		glyph = _glyph;
		attackInfo = _attackInfo;
	}
}
