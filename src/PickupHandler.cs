/*
 * Handles pickup events. Stepping onto a cell turns each pickup there into its own follow-up
 * event. Taking an item queues an inventory add, removes the pickup and its panel, then queues a
 * move. Selling a trophy pays 25 gold. Spawning an item builds the pickup kind for that item and
 * puts it on a valid cell. The trophy counters and the trophyExit flag are shared between the
 * trophy and spawn paths.
 */
using System.Reflection;
using UnityEngine;

public class PickupHandler : GameEventHandler
{
	public int trophySold;

	public int trophySpawned;

	/// <summary>
	/// While set, the next monster head spawned for a ClassGoatMan player becomes gold worth the
	/// head and also opens the boss exit.
	/// </summary>
	public bool trophyExit;

	public PickupHandler()
		: base(6)
	{
		typeList.Add(typeof(PickupEvent));
		typeList.Add(typeof(ItemPickupEvent));
		typeList.Add(typeof(ItemSpawnEvent));
		typeList.Add(typeof(SpawnBlockerEvent));
		typeList.Add(typeof(TrophySellEvent));
	}

	public virtual void ProcessGameEvent(PickupEvent _event)
	{
		foreach (PickupBase item in _event.items)
		{
			if (item.pickupEventType != null)
			{
				// The first constructor returned is called with the pickup as its only argument.
				// For a PickupInteraction this queues a UIAddPickupPanel built from that pickup.
				ConstructorInfo[] constructors = item.pickupEventType.GetConstructors();
				GameEvent ev = (GameEvent)constructors[0].Invoke(new object[1] { item });
				EventManager.AddEvent(ev);
			}
		}
	}

	public virtual void ProcessGameEvent(TrophySellEvent _event)
	{
		_event.pickup.Kill();
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.pickup.gridX, _event.pickup.gridY, _event.pickup);
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 25));
		trophySold++;
		// Closes every panel flagged to close on a move, which includes pickup info panels.
		GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
	}

	public virtual void ProcessGameEvent(ItemPickupEvent _event)
	{
		PlayerObject player = GameManager.player;
		EventManager.AddEvent(new InventoryAddItemEvent(player, _event.item));
		_event.pickup.Kill();
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.pickup.gridX, _event.pickup.gridY, _event.pickup);
		int count = GameManager.interfaceManager.PanelStack.Count;
		// Looks for the info panel showing this same item and closes only the first match.
		for (int i = 0; i < count; i++)
		{
			InfoPanelBase panel = GameManager.interfaceManager.PanelStack.GetPanel(i);
			if (panel.GetType() == typeof(PickupInfoPanel) && ((PickupInfoPanel)panel).Pickup.item == _event.item)
			{
				GameManager.interfaceManager.PanelStack.RemovePanel(panel);
				break;
			}
		}
		// The move to the pickup's cell is queued after the inventory add and the removal from the
		// grid.
		EventManager.AddEvent(new MoveEvent(_event.pickup.gridX, _event.pickup.gridY));
		EventManager.AddEvent(new RefreshMouseOverGridEvent());
	}

	public virtual void ProcessGameEvent(ItemSpawnEvent _event)
	{
		PickupBase pickupBase;
		// IsSubclassOf does not match MonsterHeadItem itself, only its subclasses.
		if (_event.item.GetType().IsSubclassOf(typeof(MonsterHeadItem)))
		{
			// A ClassGoatMan player gets gold in place of the head, and the head still counts as a
			// sold trophy.
			if (GameManager.player.Class.GetType() == typeof(ClassGoatMan))
			{
				trophySold++;
				if (trophyExit)
				{
					pickupBase = new GoldPickup(((MonsterHeadItem)_event.item).CalcValue());
					EventManager.AddEvent(new DungeonBossExitSpawnEvent(_event.parentLevel, new GridPos(_event.gridX, _event.gridY)));
					// Clearing the flag means only one head, the first after the flag is set,
					// spawns the exit.
					trophyExit = false;
				}
				else
				{
					pickupBase = new GoldPickup(25);
				}
			}
			else
			{
				pickupBase = new MonsterHeadInteraction(_event.item);
			}
		}
		else
		{
			pickupBase = new PickupInteraction(_event.item);
		}
		// A gridX of -1 asks for a random clear cell.
		if (_event.gridX == -1)
		{
			GridPos randomClearGridPos = _event.parentLevel.GetRandomClearGridPos();
			_event.gridX = randomClearGridPos.x;
			_event.gridY = randomClearGridPos.y;
		}
		GridPos gridPos = new GridPos(_event.gridX, _event.gridY);
		// Monster heads stay on their cell. Any other item on a cell that disallows items is moved
		// to a position found from that cell.
		if (!_event.item.GetType().IsSubclassOf(typeof(MonsterHeadItem)) && !_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
		{
			gridPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
		}
		// The final cell is written back into the event, so handlers that run later see where the
		// item actually landed.
		_event.gridX = gridPos.x;
		_event.gridY = gridPos.y;
		pickupBase.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}

	public virtual void ProcessGameEvent(SpawnBlockerEvent _event)
	{
		SpawnBlocker spawnBlocker = new SpawnBlocker();
		spawnBlocker.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
}
