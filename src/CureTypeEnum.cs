/// <summary>
/// Sources of a cure, from god, potions, glyph or level-up, with Unknown as value 0.
/// </summary>
public enum CureTypeEnum {
    Unknown,
    God,
    HealthPotion,
    CurePotion,
    HealthGlyph,
    LevelUp,
    SpiderPotion
}
