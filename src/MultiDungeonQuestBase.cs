/*
 * Holds the ordered dungeons that a chained quest runs through, plus optional race and class
 * choices for each dungeon and a saved preparation list. The handler indexes all three type lists
 * by the same dungeon position. The quest starts hidden and active.
 */
using UnityEngine;
using System.Collections.Generic;

public class MultiDungeonQuestBase : QuestBase 
{
	protected List<System.Type> defeatDungeonList;
	protected List<System.Type> defeatClassList;
	protected List<System.Type> defeatRaceList;

	/// <summary>
	/// Preparations restored whenever the chain restarts from its first dungeon.
	/// </summary>
	protected List<BuildingSlot> prepSaveList;


	public List<System.Type> DefeatDungeonList
	{
		get { return defeatDungeonList; }
	}

	public List<System.Type> DefeatRaceList
	{
		get { return defeatRaceList; }
	}
	
	public List<System.Type> DefeatClassList
	{
		get { return defeatClassList; }
	}

	public List<BuildingSlot> PrepSaveList
	{
		get { return prepSaveList; }
		set { prepSaveList = value; }
	}

	public MultiDungeonQuestBase() : base()
	{
		hidden = true;
		active = true;
		defeatDungeonList = new List<System.Type>();
		defeatRaceList = new List<System.Type>();
		defeatClassList = new List<System.Type>();
		prepSaveList = new List<BuildingSlot>();
		questHandlerType = typeof(MultiDungeonQuestHandler);
		name = "multi dungeon quest";
		description = "multiple dungeon quest";
	}
}
