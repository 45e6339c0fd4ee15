// Handcrafted set pieces define the contents of the dungeon.
public class ForestRegion02 : RegionBase
{
	// Constructor.
	public ForestRegion02() : base()
	{
	}
}
