/// <summary>
/// Region that adds no sub-dungeons here and only sets frequency to 4.
/// </summary>
public class GlobalSecretRegion02 : RegionBase
{
    public GlobalSecretRegion02()
    {
        frequency = 4;
    }
}
