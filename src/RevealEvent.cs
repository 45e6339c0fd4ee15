/*
 * An event that carries a grid and a cell to reveal, plus two regen flags.
 */
using System;

[Serializable]
public class RevealEvent : GameEvent
{
	public GridLevel grid;

	public int xGridPos;

	public int yGridPos;

	public bool regenPlayer;

	public bool regenEnemy;

	/// <summary>
	/// This shorter constructor sets both regen flags to true. The other constructor lets the
	/// caller choose each flag.
	/// </summary>
	public RevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos)
	{
		grid = _grid;
		xGridPos = _xGridPos;
		yGridPos = _yGridPos;
		regenPlayer = true;
		regenEnemy = true;
	}

	public RevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos, bool _regenPlayer, bool _regenEnemy)
	{
		grid = _grid;
		xGridPos = _xGridPos;
		yGridPos = _yGridPos;
		regenPlayer = _regenPlayer;
		regenEnemy = _regenEnemy;
	}
}
