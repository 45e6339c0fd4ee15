/// <summary>
/// Fired through SpendManaEvent once the summon glyph's mana is paid, carrying the enemy chosen when
/// the glyph was loaded and the cell it is pulled to.
/// </summary>
public class SummonGlyphCastEvent : GlyphCastEvent
{
	public EnemyBase enemy;
	public GridPos destination;

	public SummonGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _enemy, GridPos _destination) : base(_player, _glyphItem)
	{
		enemy = _enemy;
		destination = _destination;
	}
}
