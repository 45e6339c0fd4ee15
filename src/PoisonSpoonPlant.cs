/// <summary>
/// Poison plant variant with no hue shift that drops a SpoonItem and otherwise has the same name,
/// sprite and effects as PoisonPlant.
/// </summary>
public class PoisonSpoonPlant : PlantBase
{
    public PoisonSpoonPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_PoisonPlant");

        spriteNumber = 5129;

        dropItem = new SpoonItem();

        Effects.AddEffect(typeof(ImmuneMagicEffect));

        Effects.AddEffect(typeof(PoisonStrikeEffect));

        Effects.AddEffect(typeof(NoExperienceEffect));

        Effects.AddEffect(typeof(BloodlessEffect));

        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
