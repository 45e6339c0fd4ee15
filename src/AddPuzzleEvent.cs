/*
 * Event carrying a puzzle type wrapped in a TypeWrapper and exposed through PuzzleType.
 */
using System;

public class AddPuzzleEvent : GameEvent
{
    public TypeWrapper puzzleType;

    /// <summary>
    /// Leaves puzzleType null until PuzzleType is assigned. ToString reads puzzleType.TypeString,
    /// so a value is needed before it is called.
    /// </summary>
    public AddPuzzleEvent()
    {
    }

    public AddPuzzleEvent(Type _puzzleType)
    {
        puzzleType = new TypeWrapper(_puzzleType);
    }

    public TypeWrapper PuzzleType
    {
        get
        {
            return puzzleType;
        }
        set
        {
            puzzleType = value;
        }
    }

    public override string ToString()
    {
        return base.ToString() + " adding new puzzle " + puzzleType.TypeString;
    }
}
