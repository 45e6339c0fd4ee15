/*
 * Base for scout prep slots, supplying the Euclidean grid distance they test against.
 */
using UnityEngine;
public class Church_ScoutBase : OccupiedSlot
{
    public Church_ScoutBase()
    {
    }
    
    protected float CheckDistance(int x1, int y1, int x2, int y2)
    {
        return Mathf.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
    }
}
