/// <summary>
/// Plant enemy with first strike, corrosive and no-experience effects, a 0.5 hue shift, and a
/// WarlordGoatHornItem as its dropItem.
/// </summary>
public class AcidHornPlant : PlantBase
{
    public AcidHornPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_AcidPlant");
        this.spriteNumber = 5128;
        hueShift = 0.5f;
        this.dropItem = new WarlordGoatHornItem();
        effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffect(typeof(CorrosiveEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
