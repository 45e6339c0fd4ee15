/// <summary>
/// Event handler at priority 5 that listens only for WallBlastGlyphCastEvent and adds
/// StoneSkinEffect to the casting player each time.
/// </summary>
public class PlayerStoneSkinHandler : GameEventHandler
{
    public PlayerStoneSkinHandler()
        : base()
    {
        priority = 5;

        typeList.Clear();

        typeList.Add(typeof(WallBlastGlyphCastEvent));
    }

    public virtual void ProcessGameEvent(WallBlastGlyphCastEvent _event)
    {
        _event.player.Effects.AddEffect(typeof(StoneSkinEffect));
    }
}
