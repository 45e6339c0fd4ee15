/*
 * Handler, created with base argument 5, that listens for EnemySpawnEvent and GodPuzzleEvent. When
 * a PlantBase subtype other than AcidPlant or PoisonPlant spawns, it queues a quiet removal of
 * that enemy and a PoisonPlant spawn in the same cell. A GodPuzzleEvent adds an altar, a pendant
 * and their animations only when a DraculHandler is registered and the root dungeon is
 * DraculPuzzleDungeon03. In every case it removes the triggering pickup from the current grid.
 */
#define asdf

using System;
using UnityEngine;

public class GodPuzzleHandler : GameEventHandler 
{
	#region Constructor and Overrides
	
	private int messageCount;
	private Type dungeonType;
	
	public GodPuzzleHandler() : base(5)
	{
		typeList.Add (typeof(EnemySpawnEvent));
		typeList.Add (typeof(GodPuzzleEvent));
		messageCount = 0;
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event) 
	{
		// Excluding PoisonPlant stops the replacement spawn queued below from being replaced
		// again.
		if(_event.enemyType.IsSubclassOf(typeof(PlantBase)) && _event.enemyType != typeof(AcidPlant) && _event.enemyType != typeof(PoisonPlant))
		{
			EventManager.AddEvent(new EnemyQuietRemoveEvent(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 11, _event.parentLevel, new GridPos(_event.gridX, _event.gridY), null));
		}
	}
	public virtual void ProcessGameEvent (GodPuzzleEvent _event)
	{
			if (EventManager.GetHandlerByType (typeof(DraculHandler)) != null && GameManager.gridManager.RootDungeon.GetType () == typeof(DraculPuzzleDungeon03))
			{
				EventManager.AddEvent(new AltarSpawnEvent(
					GameManager.gridManager.CurrentGrid, new GridPos(1,5), new GodGlowingGuardian()));
				EventManager.AddEvent (new AnimLevelUpEvent(1, 5, 0.01f));
				
				EventManager.AddEvent(new ItemSpawnEvent(
					GameManager.gridManager.CurrentGrid, new GridPos(9,5), new PuzzleHealthPendantItem()));
				EventManager.AddEvent (new AnimLevelUpEvent(9, 5, 0.01f));
			}
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
	}
	#endregion
}
