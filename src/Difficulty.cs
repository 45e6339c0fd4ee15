/// <summary>
/// Values 0 to 3 rise from Easy to Vicious; NoDifficulty (4) marks a dungeon with no rating.
/// </summary>
public enum Difficulty {

    Easy,
    Normal,
    Hard,
    Vicious,
    NoDifficulty
}
