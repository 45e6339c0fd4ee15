/*
 * Event for a smash attempt identified by level and grid position rather than by an altar object.
 * It carries the same badShitHappens flag, and its ToString reports the position.
 */
using UnityEngine;

public class AltarSmashLocationEvent : GameEvent 
{
    public GridLevel grid;
    public GridPos pos; // Coords of the altar's old location
    public bool badShitHappens;

    public AltarSmashLocationEvent(GridLevel _grid, GridPos _pos, bool _badShitHappens)
    {
        grid = _grid;
        pos = _pos;
        badShitHappens = _badShitHappens;
    }

    public override string ToString()
    {
        return base.ToString() + " Altar smash attempt at " + pos.ToString();
    }
}
