/*
 * Sorts pickups by ascending depthPriority, returning the difference as the comparison result.
 */
using System.Collections.Generic;

public class PickupComparer : IComparer<PickupBase>
{
	public int Compare(PickupBase x, PickupBase y)
	{
		return x.depthPriority - y.depthPriority;
	}
}
