/// <summary>
/// Glyph cast event for the poison glyph that also records the targeted enemy.
/// </summary>
public class PoisonGlyphCastEvent : GlyphCastEvent
{
    public EnemyBase target;

    public PoisonGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _target)
        : base(_player, _glyphItem)
    {
        target = _target;
    }
}
