/*
 * On each LevelUpEvent, adds one CorrodedEffect stack to the player and to every revealed enemy on
 * every level in the grid stack.
 */
using UnityEngine;

public class CorrosiveGloveHandler : GameEventHandler
{
	public CorrosiveGloveHandler() : base(99)
	{
		typeList.Add(typeof(LevelUpEvent));
	}

	public void ProcessGameEvent(LevelUpEvent _event)
	{
		GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
		foreach (GridLevel gridLevel in GameManager.gridManager.GridStack)
		{
			for (int j = 0; j < gridLevel.xBlocks; j++)
			{
				for (int k = 0; k < gridLevel.yBlocks; k++)
				{
					EnemyBase enemy = gridLevel.GetEnemy(j, k);
					// Unrevealed cells are skipped even when they hold an enemy.
					if (gridLevel.IsRevealed(j, k) && enemy != null)
					{
						enemy.Effects.AddEffect(typeof(CorrodedEffect));
					}
				}
			}
		}
	}
}
