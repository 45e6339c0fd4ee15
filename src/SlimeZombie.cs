/// <summary>
/// Enemy with a localised name, a fixed sprite and hue shift, that starts with undead, bloodless
/// and weaken-strike effects.
/// </summary>
public class SlimeZombie : EnemyBase
{
    public SlimeZombie(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_SlimeZombie");
        spriteNumber = 5121;

        hueShift = 0.75f;

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(WeakenStrikeEffect));
    }
}
