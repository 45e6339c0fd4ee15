/// <summary>
/// Region type whose empty constructor leaves all RegionBase defaults unchanged.
/// </summary>
public class GlobalRegion01 : RegionBase
{
    public GlobalRegion01 ()
    {
    }
}
