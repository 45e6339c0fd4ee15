/// <summary>
/// Fired through SpendManaEvent once the heal glyph's mana is paid.
/// </summary>
public class HealGlyphCastEvent : GlyphCastEvent
{
	public HealGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
	{
	}
}
