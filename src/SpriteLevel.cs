/// <summary>
/// Sprite layers with explicit values Reveal -2, Wall -1, Effects 1 and Floor 2, so no member is 0.
/// </summary>
public enum SpriteLevel {
    Reveal = -2,
    Wall,
    Effects = 1,
    Floor,
}
