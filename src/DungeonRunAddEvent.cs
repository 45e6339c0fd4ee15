/*
 * Holds the fields of a finished dungeon run as public fields, with the class, race and dungeon
 * types kept in TypeWrappers. It is marked obsolete, for conversion use only. The data constructor
 * takes each value from a DungeonRunSaveData and sets storeEvent to false. DungeonRunHandler turns
 * this event back into a new DungeonRunSaveData, but only when both victory and escape are true.
 */
using System;

[Obsolete("USED FOR COVERSION ONLY", false)]
public class DungeonRunAddEvent : GameEvent
{
	public TypeWrapper dungeonType;
	public TypeWrapper myClass;
	public TypeWrapper myRace;
	public int time;
	public int badges;
	public bool victory;
	public bool escape;
	public string runGuid;
	
	public DungeonRunAddEvent ()
	{
	}
	
	public DungeonRunAddEvent(Type _dungeonType, DungeonRunSaveData _dungeonRunData)
	{
		dungeonType = new TypeWrapper(_dungeonType);
		time = _dungeonRunData.Time;
		badges = _dungeonRunData.Badges;
		myClass = new TypeWrapper(_dungeonRunData.Class.Type);
		myRace = new TypeWrapper(_dungeonRunData.Race.Type);
		victory = _dungeonRunData.Victory;
		escape = _dungeonRunData.Escape;
		runGuid = _dungeonRunData.RunGuid;
		this.storeEvent = false;
	}
	
	public TypeWrapper DungeonType { get{ return dungeonType; } set{ dungeonType = value;} }
	public int Time { get { return time;} set {time = value;}}
	public int Badges { get {return badges;} set{ badges = value;}}
	public TypeWrapper Class { get {return myClass;} set{ myClass = value;}}
	public TypeWrapper Race { get {return myRace;} set{ myRace = value;}}
	public bool Victory { get{ return victory;} set {victory = value;}}
	public bool Escape { get{ return escape;} set {escape = value;}}
	public string RunGuid { get{ return runGuid; } set { runGuid = value;}}
}
