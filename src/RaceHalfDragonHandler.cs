/*
 * Each conversion bonus grants a KnockBackEffect built with 20. Every move event partially reveals
 * hidden cells around the move's target position on the current grid.
 */
using UnityEngine;

public class RaceHalfDragonHandler : GameEventHandler
{
	public RaceHalfDragonHandler()
	: base(5) 
	{
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(MoveEvent));
	}// end constructor
	
	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event)
	{
		_event.player.Effects.AddEffectInstance(typeof(KnockBackEffect), 
			new KnockBackEffect(_event.player.Effects, 20));
	}//end ProcessGameEvent()
		
	public virtual void ProcessGameEvent(MoveEvent _event)
	{
		// Scans the 5 by 5 square centred on the event's target; for example, (3,4) covers x 1..5
		// and y 2..6. Out-of-bounds cells and already revealed cells are skipped.
		for(int i = _event.xGridPos - 2; i <= _event.xGridPos + 2; i++)
		{
			for(int j = _event.yGridPos - 2; j <= _event.yGridPos + 2; j++)
			{
				GridPos target = new GridPos(i, j);
				if(GameManager.gridManager.CurrentGrid.InBounds(target) && !GameManager.gridManager.CurrentGrid.IsRevealed(i, j))
				{
					EventManager.AddEvent(new PartiallyRevealEvent(GameManager.gridManager.CurrentGrid, i, j));
				}// end if
			}//end for j
		}//end for i
	}// end ProcessGameEvent()

	
	
}//end class
