/// <summary>
/// Codex sections numbered 0 to 10, from contents to credits, with separate player and enemy effect
/// pages.
/// </summary>
public enum CodexCategoryEnum {
    contents = 0,
    glyphs = 1,
    bosses = 2,
    classes = 3,
    gods = 4,
    races = 5,
    effects_player = 6,
    effects_enemy = 7,
    lore = 8,
    items = 9,
    credits = 10
}
