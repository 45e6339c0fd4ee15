/// <summary>
/// Holds the record of one dungeon run: time, badges, the class, race and dungeon types, the
/// victory and escape flags, upload state, the run GUID and the save's unique ID. The constructor
/// sets only the GUID, the save ID and uploaded = false. Every other field keeps its default until
/// it is set through its property, as DungeonRunParser and DungeonRunHandler do.
/// </summary>
public class DungeonRunSaveData
{
	private int time;
	private int badges;
	private TypeWrapper myClass;
	private TypeWrapper myRace;
	private TypeWrapper dungeon;
	private bool victory;
	private bool escape;
	private bool uploaded;
	private string runGuid;
	private string uniqueSaveID;
	
	
	public DungeonRunSaveData(string _guid, string _uniqueSaveID)
	{
		this.runGuid = _guid;
		this.uniqueSaveID = _uniqueSaveID;
		this.uploaded = false;
	}
	
	public int Time { get { return time;} set {time = value;}}
	public int Badges { get {return badges;} set{ badges = value;}}
	public TypeWrapper Class { get {return myClass;} set{ myClass = value;}}
	public TypeWrapper Race { get {return myRace;} set{ myRace = value;}}
	public TypeWrapper DungeonType { get {return dungeon;} set{ dungeon = value;}}
	public bool Victory { get{ return victory;} set {victory = value;}}
	public bool Escape { get{ return escape;} set {escape = value;}}
	public bool Uploaded { get {return uploaded;} set{ uploaded = value;}}
	public string RunGuid { get{ return runGuid; } set { runGuid = value;}}
	public string UniqueSaveID { get{return uniqueSaveID;} set{uniqueSaveID = value;}}
}
