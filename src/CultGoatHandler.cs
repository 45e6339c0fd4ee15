/*
 * When a SacrificeGoat dies, shows a result speech bubble and replaces every Cultist on every grid
 * in the grid stack with a Shade of the same level, parent level and position.
 */
using UnityEngine;

public class CultGoatHandler : GameEventHandler
{
	public CultGoatHandler() : base(5)
	{
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SacrificeGoat))
		{
			// The offsets of 1.5 and 4.5 from the current grid's origin centre the bubble on cell
			// (1,4), the set piece's start cell.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_CultGoat_Result"), null, ImageAlign.left, new Vector2(1 + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 4 + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.up, SpeechBubbleType.game_event);

			foreach (GridLevel grid in GameManager.gridManager.GridStack)
			{
				for (int i = 0; i < grid.xBlocks; i++)
				{
					for (int j = 0; j < grid.yBlocks; j++)
					{
						if (grid.IsEnemy(i, j))
						{
							EnemyBase enemy = grid.GetEnemy(i, j);
							// This is an exact type match, so subclasses of Cultist are not
							// converted.
							if (enemy.GetType() == typeof(Cultist))
							{
								EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
								EventManager.AddEvent(new EnemySpawnEvent(typeof(Shade), enemy.Level, enemy.ParentLevel, new GridPos(enemy.GridPosX, enemy.GridPosY)));
							}
						}
					}
				}
			}
		}
	}
}
