/// <summary>
/// Dungeon of start puzzle 01: the fixed layout of StartPuzzleDungeon01.
/// </summary>
public class TutorialPuzzleDungeon01 : StartPuzzleDungeon01
{
}
