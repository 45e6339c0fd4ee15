/// <summary>
/// Naga commander variant with the same weakening strike and resist effects built with 50 and 100.
/// It adds a PacifistEffect holding a FindNagaEvent1 that is built for this enemy.
/// </summary>
public class NagaCommanderPacifist : EnemyBase
{
    public NagaCommanderPacifist(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyBossName_NagaCommander");
        spriteNumber = 5133;

        Effects.AddEffect(typeof(WeakenStrikeEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50.0f, 100));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50.0f, 100));
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new FindNagaEvent1(this)));
    }
}
