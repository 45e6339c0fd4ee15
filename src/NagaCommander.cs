/// <summary>
/// Regular naga commander enemy using the boss sprite with a hue shift, a weakening strike and a
/// PhysicalResistEffect built with 50 and 100, but no magic resist.
/// </summary>
public class NagaCommander : EnemyBase
{
    public NagaCommander(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_NagaCommander");
        spriteNumber = 5133;
        hueShift = 0.63f;

        Effects.AddEffect(typeof(WeakenStrikeEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50.0f, 100));
    }
}
