/// <summary>
/// Values 0 to 3 rise from Easy to Vicious.
/// </summary>
public enum Difficulty {

    Easy,
    Normal,
    Hard,
    Vicious
}
