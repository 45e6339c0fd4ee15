/// <summary>
/// Cast event for the wall blast glyph that adds the targeted grid cell to the player and glyph
/// kept by the base event.
/// </summary>
public class WallBlastGlyphCastEvent : GlyphCastEvent
{
    public GridPos targetPos;
    public WallBlastGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, GridPos _targetPos)
        : base(_player, _glyphItem)
    {
        targetPos = _targetPos;
    }
}
