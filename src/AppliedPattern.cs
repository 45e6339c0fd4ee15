/// <summary>
/// Pairs a tile number with the tile pattern applied to that tile.
/// </summary>
public struct AppliedPattern
{
	public int tileNumber;
	public TilePattern pattern;

	public AppliedPattern(int _tileNumber, TilePattern _pattern)
	{
		tileNumber = _tileNumber;
		pattern = _pattern;
	}
}
