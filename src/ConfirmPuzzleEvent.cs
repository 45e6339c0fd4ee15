/// <summary>
/// Carries a newly selected puzzle and the BuildingPanel_Puzzles panel it came from; ToString reads
/// puzzle, so puzzle must not be null.
/// </summary>
public class ConfirmPuzzleEvent : GameEvent
{
    public PuzzleBase puzzle;
    public BuildingPanel_Puzzles panel;

    public ConfirmPuzzleEvent(PuzzleBase _puzzle, BuildingPanel_Puzzles _panel)
    {
        this.puzzle = _puzzle;
        this.panel = _panel;
    }

    public override string ToString()
    {
        return base.ToString() + " confirming new puzzle selection " + puzzle.ToString();
    }
}
