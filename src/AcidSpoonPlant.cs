/// <summary>
/// Variant with the same name, sprite and effects as AcidPlant, but it holds a SpoonItem as its
/// dropItem.
/// </summary>
public class AcidSpoonPlant : PlantBase
{
    public AcidSpoonPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_AcidPlant");
        this.spriteNumber = 5128;
        this.dropItem = new SpoonItem();
        effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffect(typeof(CorrosiveEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
