/*
 * Desert region whose constructor adds no entries to subDungeonList.
 */
using UnityEngine;
public class DesertRegion02 : RegionBase
{
	public DesertRegion02 (): base ()
	{
	}
}
