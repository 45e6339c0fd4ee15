/// <summary>
/// An enemy with a localized name, a hue-shifted sprite, and mana burn strike and blink effects.
/// </summary>
public class ViperSerpent : EnemyBase
{
    public ViperSerpent(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_ViperSerpent");

        spriteNumber = 5125;
        hueShift = 0.75f;

        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(BlinkEffect));

    }
}
