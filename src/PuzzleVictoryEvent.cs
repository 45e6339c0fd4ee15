/// <summary>
/// Event with no data of its own beyond GameEvent.
/// </summary>
public class PuzzleVictoryEvent : GameEvent
{
}
