/// <summary>
/// The fail event of a glyph's SpendManaEvent: the player could not pay for the glyph.
/// </summary>
public class NotEnoughManaEvent : GameEvent
{
	public PlayerObject player;
	public GlyphItem glyphItem;

	public NotEnoughManaEvent(PlayerObject _player, GlyphItem _glyphItem)
	{
		player = _player;
		glyphItem = _glyphItem;
	}
}
