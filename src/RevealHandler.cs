/*
 * A handler that routes RevealEvent to the grid's RevealGrid and PartiallyRevealEvent to its
 * PartiallyRevealGrid, in both cases at the event's cell.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RevealHandler : GameEventHandler
{
	public RevealHandler()
	{
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(PartiallyRevealEvent));
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		_event.grid.RevealGrid(_event.xGridPos, _event.yGridPos);
	}

	public virtual void ProcessGameEvent(PartiallyRevealEvent _event)
	{
		_event.grid.PartiallyRevealGrid(_event.xGridPos, _event.yGridPos);
	}
}
