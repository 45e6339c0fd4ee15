/*
 * Region type whose constructor adds no sub-dungeons beyond what RegionBase's constructor does.
 */
using UnityEngine;

public class TundraRegion02 : RegionBase
{
	public TundraRegion02 (): base ()
	{




	}
}
