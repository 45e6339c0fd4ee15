// A cast glyph game event, processed in FireballClickHandler, that casts the Fireball glyph when the player uses it.
public class FireballGlyphCastEvent : GlyphCastEvent
{
    /// <summary>
    /// The enemy hit and the attack details passed on to whatever processes the cast.
    /// </summary>
    public EnemyBase target;
    public AttackInfoObject attackInfo;

	// Constructor.
    public FireballGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _target, AttackInfoObject _attackInfo)
        : base(_player, _glyphItem)
	{
		target = _target;
        attackInfo = _attackInfo;
	}
}
