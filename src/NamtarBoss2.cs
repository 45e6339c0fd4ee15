/// <summary>
/// Form spawned by NamtarDungeonHandler where NamtarBoss1 died. hasSpoken starts true, and the
/// handler shows this boss's speech text as a bubble instead. It has magic damage, weakening,
/// corrosive and curse strikes, doubled health max with health refilled, and damage left at the
/// base value. Its death drops a NamtarBodyItem.
/// </summary>
public class NamtarBoss2 : EnemyBoss
{
  public NamtarBoss2(int _level) : base(_level)
  {
    description = textManager.GetText("EnemyBossDescription_Namtar2");
    location = textManager.GetText("EnemyBossLocation_Namtar");
    codexName = textManager.GetText("EnemyBossName_NamtarBoss1_codex2");
    name = textManager.GetText("EnemyBossName_NamtarBoss1");
    speech = textManager.GetText("EnemyBossSpeech_NamtarBoss2");
    hasSpoken = true;
    spriteNumber = 5100 + 24;
    hueShift = 0.5f;

    dropItem = null;

    Effects.AddEffect(typeof(MagicDamageEffect));
    Effects.AddEffect(typeof(WeakenStrikeEffect));
    Effects.AddEffect(typeof(CorrosiveEffect));
    Effects.AddEffect(typeof(CurseStrikeEffect));
  }

  protected override void SetupLife()
  {
    base.SetupLife();

    HealthMax = (int)(HealthMax * 2.0f);
    Health = HealthMax;
  }

  protected override void SetupDamage()
  {
    base.SetupDamage();
  }
}
