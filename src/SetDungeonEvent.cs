using System.Xml.Serialization;

using UnityEngine;

public class SetDungeonEvent : GameEvent
{
	public SetDungeonEvent( DungeonBuilderBase _dungeon, string _dungeonName, bool _isPuzzle )
	{
		// This event is not stored, because the dungeon can be rebuilt at runtime.
		dungeon = _dungeon;
		dungeonName = _dungeonName;
		isPuzzle = _isPuzzle;

		// don't need to store as we can generate this at runtime
		storeEvent = false;
	}

	public DungeonBuilderBase dungeon;
	public string dungeonName;
	public bool isPuzzle;

}
