/// <summary>
/// Raised when the player chooses to travel through a set of stairs.
/// </summary>
public class DungeonStairsEvent : GameEvent
{

	public DungeonStairsInteraction stairs;

	public DungeonStairsEvent(DungeonStairsInteraction _stairs)
    {
		stairs = _stairs;
	}
}
