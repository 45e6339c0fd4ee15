/// <summary>
/// Boss with codex description and location text that drops a NagaCauldronItem. It has five
/// DeathProtectionEffect instances, corrosive and magic damage effects, and magic resist built with
/// (50, 100). Health max is scaled by 2.5 with truncation, so 101 becomes 252, and health is then
/// refilled to that maximum.
/// </summary>
public class NagaPrinceBoss02 : EnemyBoss
{
  public NagaPrinceBoss02(int _level) : base(_level)
  {
    description = textManager.GetText("EnemyBossDescription_NagaPrince");
    location = textManager.GetText("EnemyBossLocation_NagaPrince");
    name = textManager.GetText("EnemyBossName_NagaPrince02");
    speech = textManager.GetText("EnemyBossSpeech_NagaPrince02");
    spriteNumber = 5100 + 33;
    dropItem = new NagaCauldronItem();

    hueShift = 0.875f;

    for (int i = 0; i < 5; ++i)
    {
      effects.AddEffect(typeof(DeathProtectionEffect));
    }

    Effects.AddEffect(typeof(CorrosiveEffect));
    Effects.AddEffect(typeof(MagicDamageEffect));
    Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 50, 100));
  }

  protected override void SetupLife()
  {
    base.SetupLife();

    HealthMax = (int)(HealthMax * 2.5f);
    Health = HealthMax;
  }
}
