/// <summary>
/// Event carrying a dungeon building and two flags, selected and shiftLeft, with storeEvent set to
/// false.
/// </summary>
public class ShowDungeonInfoEvent : GameEvent
{
	public DungeonBuildingBase dungeonBuilding;

	public bool selected;

	public bool shiftLeft;

	public ShowDungeonInfoEvent(DungeonBuildingBase _dungeonBuilding, bool _selected, bool _shiftLeft) : base()
	{
		this.dungeonBuilding = _dungeonBuilding;
		this.selected = _selected;
		this.shiftLeft = _shiftLeft;
		this.storeEvent = false;
	}
}
