/// <summary>
/// Plant enemy with the poison plant name and sprite, a 0.5 hue shift and a WarlordGoatHornItem
/// drop, carrying the same five effects as PoisonPlant.
/// </summary>
public class PoisonHornPlant : PlantBase
{
    public PoisonHornPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_PoisonPlant");

        spriteNumber = 5129;

        hueShift = 0.5f;

        dropItem = new WarlordGoatHornItem();

        Effects.AddEffect(typeof(ImmuneMagicEffect));

        Effects.AddEffect(typeof(PoisonStrikeEffect));

        Effects.AddEffect(typeof(NoExperienceEffect));

        Effects.AddEffect(typeof(BloodlessEffect));

        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
