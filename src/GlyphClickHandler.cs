/// <summary>
/// Adds no behaviour to ClickHandler beyond an empty public constructor.
/// </summary>
public class GlyphClickHandler : ClickHandler
{
    public GlyphClickHandler()
    {
    }
}
