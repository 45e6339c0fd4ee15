/*
 * On a level-up or a level-number change, gives CorrosiveEffect to each enemy on every grid in the
 * stack whose level is below the player's and that does not already have it. EarthmotherHandler
 * also checks whether this handler is registered and, if so, doubles the plants its boons spawn.
 */
using UnityEngine;

public class EarthmotherCorrodeHandler : GameEventHandler
{
	public EarthmotherCorrodeHandler():base(10)
	{
			
	}
	private void ApplyCorrosion()
	{
		foreach (GridLevel level in GameManager.gridManager.GridStack)
		{
			for (int x = 0; x < level.xBlocks; x++)
			{
				for (int y = 0; y < level.yBlocks; y++)
				{
					EnemyBase enemyBase = level.GetEnemy(x, y);
					// The comparison is strict, so an enemy at the player's level is spared; the
					// effect check keeps repeat events from adding a second copy.
					if (enemyBase != null && enemyBase.Level < GameManager.player.Level && enemyBase.Effects.CheckEffect(typeof(CorrosiveEffect)) == false)
					{
						enemyBase.Effects.AddEffect(typeof(CorrosiveEffect));	
					}
				}
			}
		}
	}
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		ApplyCorrosion();
	}
	public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
	{
		ApplyCorrosion();
	}
}
