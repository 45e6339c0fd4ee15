/// <summary>
/// A glyph cast event that also carries the enemy chosen as the swap target.
/// </summary>
public class SwapGlyphCastEvent : GlyphCastEvent
{
	public EnemyBase target;

	public SwapGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _target) : base(_player, _glyphItem)
	{
		target = _target;
	}
}
