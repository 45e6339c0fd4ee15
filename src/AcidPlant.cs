/// <summary>
/// Plant enemy using the acid plant name and sprite, with first strike, corrosive and no-experience
/// effects.
/// </summary>
public class AcidPlant : PlantBase
{
    public AcidPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_AcidPlant");
        this.spriteNumber = 5128;
        effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffect(typeof(CorrosiveEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
