/// <summary>
/// Kills a glyph indicator when a RevealEvent names its level and cell; it registers only
/// RevealEvent and has no overload for partial reveals.
/// </summary>
public class GenericGlyphIndicatorRevealHandler : GameEventHandler
{
    protected GenericGlyphIndicator indicator;

    public GenericGlyphIndicatorRevealHandler(GenericGlyphIndicator _indicator)
    {
        indicator = _indicator;
		
        typeList.Add(typeof(RevealEvent));


      
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid == indicator.ParentLevel && _event.xGridPos == indicator.GridPosX && _event.yGridPos == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }

 





}
