/// <summary>
/// Dungeon of start puzzle 02: the fixed layout of StartPuzzleDungeon02.
/// </summary>
public class TutorialPuzzleDungeon02 : StartPuzzleDungeon02
{
}
