/// <summary>
/// Namtar boss with physical resist built with (75, 100), fast regeneration, undead and bloodless
/// effects, and no drop. Health max is scaled by 1.5 with truncation, so 81 becomes 121, and health
/// is refilled to it. NamtarDungeonHandler records the level it spawns on, and its death drops a
/// NamtarBodyItem and lowers player stats.
/// </summary>
public class NamtarBoss3 : EnemyBoss
{
  public NamtarBoss3(int _level) : base(_level)
  {
    description = textManager.GetText("EnemyBossDescription_Namtar3");
    location = textManager.GetText("EnemyBossLocation_Namtar");
    codexName = textManager.GetText("EnemyBossName_NamtarBoss1_codex3");
    name = textManager.GetText("EnemyBossName_NamtarBoss1");
    speech = textManager.GetText("EnemyBossSpeech_NamtarBoss3");
    spriteNumber = 5100 + 26;
    hueShift = 0.5f;

    dropItem = null;

    Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 75, 100));
    Effects.AddEffect(typeof(FastRegenEffect));
    Effects.AddEffect(typeof(UndeadEffect));
    Effects.AddEffect(typeof(BloodlessEffect));
  }

  protected override void SetupLife()
  {
    base.SetupLife();

    HealthMax = (int)(HealthMax * 1.5f);
    Health = HealthMax;
  }
}
