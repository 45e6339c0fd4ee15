/// <summary>
/// Event holding a player and a glyph item, both set at construction.
/// </summary>
public class GlyphCastEvent : GameEvent
{
	public PlayerObject player;
	public GlyphItem glyphItem;
	
	public GlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem)
	{
		player = _player;
		glyphItem = _glyphItem;
	}
}
