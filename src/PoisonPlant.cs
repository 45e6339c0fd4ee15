/// <summary>
/// Plant enemy with the poison plant name and sprite and five starting effects, beginning with
/// magic immunity; no hue shift or drop item is set here.
/// </summary>
public class PoisonPlant : PlantBase
{
    public PoisonPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_PoisonPlant");

        spriteNumber = 5129;

        Effects.AddEffect(typeof(ImmuneMagicEffect));

        Effects.AddEffect(typeof(PoisonStrikeEffect));

        Effects.AddEffect(typeof(NoExperienceEffect));

        Effects.AddEffect(typeof(BloodlessEffect));

        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
