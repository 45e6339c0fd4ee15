/// <summary>
/// Power-of-two targets (Player 1, Enemy 2, Item 4) that can be OR-combined, with None as 0.
/// </summary>
public enum Affects {
    None = 0,
    Player = 1,
    Enemy = 2,
    Item = 4
}
