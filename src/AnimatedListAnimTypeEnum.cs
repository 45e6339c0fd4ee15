/// <summary>
/// Kind of entry an animated list shows: none, enemy, gold, item, god or level.
/// </summary>
public enum AnimatedListAnimTypeEnum {
    none,
    enemy,
    gold,
    item,
    god,
    level
}
