/*
 * Handles a shifting-dungeon god quest. A JehoraDungeonEvent turns every wall cell of its grid
 * into passable floor and records those cells in walls. Finding the trigger completes and locks
 * the quest, plays the discovery animation and converts the god. Then, on every find, as many
 * recorded cells as possible are rebuilt on the current grid. Later, the first stairs trip into
 * the main dungeon after completion swaps the stairs interaction at the landing for the god's
 * altar and grants piety.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindJehoraQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// Read from the AltarInteraction at the trigger cell when the quest completes, and reused
	/// later for the altar spawn.
	/// </summary>
	GodBase god;
	/// <summary>
	/// Keeps the altar from being placed more than once.
	/// </summary>
	bool altarSpawn = false;
	/// <summary>
	/// Cells opened by the shift and not yet rebuilt; an entry leaves the list only when its cell
	/// is restored.
	/// </summary>
	private List<GridPos> walls = new List<GridPos>();
	
	public FindJehoraQuestHandler (QuestBase _parentQuest) : base (_parentQuest)
	{
		typeList.Add (typeof (FindJehoraEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(JehoraDungeonEvent));
		walls = new List<GridPos>();
	}
	
	//This will shift the dungeon around!
	public virtual void ProcessGameEvent(JehoraDungeonEvent _event)
	{
		for(int i = 0; i < _event.grid.xBlocks; i++)
		{
			for(int j = 0; j < _event.grid.yBlocks; j++)
			{
				if((_event.grid.terrain[i, j].Flags & GridFlags.Wall) > 0)
				{
					{
						walls.Add(new GridPos(i, j));
						GridLevel grid = _event.grid;
						// The Wall bit is cleared and the Passable bit is set in two SetGridFlags
						// calls, and the second call reads the flags the first one wrote.
						grid.SetGridFlags(walls[walls.Count - 1], grid.terrain[walls[walls.Count - 1].x, walls[walls.Count - 1].y].Flags & ~GridFlags.Wall);
			grid.SetGridFlags(walls[walls.Count - 1], grid.terrain[walls[walls.Count - 1].x, walls[walls.Count - 1].y].Flags | GridFlags.Passable);
				// Marks the cell and its eight neighbours Dirty, clipped to the grid, e.g. cell
				// (0, 0) marks only (0,0), (0,1), (1,0) and (1,1).
				for(int k = i - 1; k < i + 2; k++)
				{
					for(int l = j - 1; l < j + 2; l++)
					{
						if(k >= 0 && k < grid.xBlocks && l >= 0 && l < grid.yBlocks)
						{
						grid.SetGridFlags(new GridPos(k, l), grid.terrain[k, l].Flags | GridFlags.Dirty);

						}
					}
				}
					}
				}
			}
		}
				// The tileset is reapplied once, after the whole scan.
				_event.grid.Tileset.ReApplyTo(_event.grid);

		Debug.Log ("Shifting dungeon processed");
	}
	
	public virtual void ProcessGameEvent (FindJehoraEvent _event)
	{
		// Completion steps run only on the first find, while wall restoration below runs on every
		// FindJehoraEvent as long as cells remain.
		if(!parentQuest.Complete)
		{
			parentQuest.Complete = true;
			parentQuest.LockCompletion = true;
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
			
			SpeechBubblePanel.CreateNew (TextManager.getTextManager ().GetText ("Quest_FindJehora_Released"), null, ImageAlign.left, new Vector2 (_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			
			// If several altars share the cell, the last one in the list sets god.
			foreach(PickupBase item in _event.item.ParentLevel.GetPickupList(_event.item.gridX, _event.item.gridY))
			{
				if(item.GetType() == typeof(AltarInteraction))
				{
					god = ((AltarInteraction)item).god;
				}
			}
			EventManager.AddEvent(new ConvertGodEvent(typeof(JehoraJeheyuHandler), god, 0));
		}
		
		//Removes dem walls
		if(walls.Count > 0)
		{
			// count advances only past skipped cells, because RemoveAt shifts the next entry into
			// the same index, e.g. with [A, B, C], restoring A leaves [B, C] and count 0 now
			// checks B.
			int count = 0;
			GridLevel level = GameManager.gridManager.CurrentGrid;
			while(count < walls.Count)
			{
				// A cell is rebuilt only if it allows items and the player is not on it; skipped
				// cells wait for the next find. Restored cells lose Passable and gain Destructible
				// rather than Wall.
				if(level.AllowsItems(walls[count].x, walls[count].y) && !level.IsPlayer(walls[count].x, walls[count].y))
				{
					level.SetGridFlags(walls[count], level.terrain[walls[count].x, walls[count].y].Flags & ~GridFlags.Passable);
					level.SetGridFlags(walls[count], level.terrain[walls[count].x, walls[count].y].Flags | GridFlags.Destructible);
			           	for(int i = walls[count].x - 1; i < walls[count].x + 2; i++)
					{
						for(int j = walls[count].y - 1; j < walls[count].y + 2; j++)
						{
							if(i >= 0 && i < level.xBlocks && j >= 0 && j < level.yBlocks)
							{
						level.SetGridFlags(new GridPos(i, j),level.terrain[i, j].Flags | GridFlags.Dirty);

							}
						}	
					} 

					walls.RemoveAt(count);
				}
				else
				{
					count ++;
				}
			}
					// Reapplied once after the loop, even when no cell was restored.
					level.Tileset.ReApplyTo(level);

		}
	}
	
	public virtual void ProcessGameEvent (DungeonStairsEvent _event)
	{
		if(!altarSpawn && parentQuest.Complete && _event.stairs.destination.IsMainDungeon)
		{
			List<PickupBase> pickups = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);
			PickupBase wizardInteraction = null;
			foreach(PickupBase pickup in pickups)
			{
				// Only the first DungeonStairsInteraction at the landing is used; if none is
				// there, altarSpawn stays false and a later trip tries again.
				if(pickup.GetType() == typeof(DungeonStairsInteraction))
				{
					wizardInteraction = pickup;
					break;
				}
			}
			if(wizardInteraction != null)
			{
				_event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, wizardInteraction);
				wizardInteraction.Kill();
				EventManager.AddEvent(new AltarSpawnEvent(_event.stairs.destination, _event.stairs.destPos, god));
				EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 20));
				altarSpawn = true;
			}
		}
	}
}
