/// <summary>
/// Glyph cast event that, besides the player and glyph passed to its base, carries the targeted
/// enemy and attack info.
/// </summary>
public class KnockBackGlyphCastEvent : GlyphCastEvent
{
    public EnemyBase target;
    public AttackInfoObject attackInfo;

    public KnockBackGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _target, AttackInfoObject _attackInfo) : base(_player, _glyphItem)
    {
        target = _target;
        attackInfo = _attackInfo;
    }
}
