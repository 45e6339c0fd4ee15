/// <summary>
/// Namtar boss that drops a NamtarWardItem and has cowardly, magic retaliation, undead and
/// bloodless effects. Damage is fixed at 1 whatever the base computed. Health max is halved with
/// truncation, so 51 becomes 25, and health is refilled to it. NamtarDungeonHandler removes it when
/// it spawns in the main dungeon and otherwise records its level.
/// </summary>
public class NamtarBoss6 : EnemyBoss
{
  public NamtarBoss6(int _level) : base(_level)
  {
    description = textManager.GetText("EnemyBossDescription_Namtar6");
    location = textManager.GetText("EnemyBossLocation_Namtar");
    codexName = textManager.GetText("EnemyBossName_NamtarBoss1_codex6");
    name = textManager.GetText("EnemyBossName_NamtarBoss1");
    speech = textManager.GetText("EnemyBossSpeech_NamtarBoss6");
    spriteNumber = 5100 + 21;

    dropItem = new NamtarWardItem();

    Effects.AddEffect(typeof(CowardlyEffect));
    Effects.AddEffect(typeof(MagicRetaliationEffect));
    Effects.AddEffect(typeof(UndeadEffect));
    Effects.AddEffect(typeof(BloodlessEffect));
  }

  protected override void SetupDamage()
  {
    base.SetupDamage();

    Damage = 1;
  }

  protected override void SetupLife()
  {
    base.SetupLife();

    HealthMax = (int)(HealthMax * 0.5f);
    Health = HealthMax;
  }
}
