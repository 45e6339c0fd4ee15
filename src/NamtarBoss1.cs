/// <summary>
/// Namtar boss with no drop, magic resist built with (50, 100), magic damage, and poison and
/// mana-burn strikes. Health max is doubled and health refilled to it. When it dies,
/// NamtarDungeonHandler spawns NamtarBoss2 on its cell.
/// </summary>
public class NamtarBoss1 : EnemyBoss
{
  public NamtarBoss1(int _level) : base(_level)
  {
    description = textManager.GetText("EnemyBossDescription_Namtar");
    location = textManager.GetText("EnemyBossLocation_Namtar");
    codexName = textManager.GetText("EnemyBossName_NamtarBoss1_codex1");
    name = textManager.GetText("EnemyBossName_NamtarBoss1");
    speech = textManager.GetText("EnemyBossSpeech_NamtarBoss1");
    spriteNumber = 5100 + 24;
    hueShift = 0.5f;

    dropItem = null;

    Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 50, 100));
    Effects.AddEffect(typeof(MagicDamageEffect));
    Effects.AddEffect(typeof(PoisonStrikeEffect));
    Effects.AddEffect(typeof(ManaBurnStrikeEffect));
  }

  protected override void SetupLife()
  {
    base.SetupLife();

    HealthMax = (int)(HealthMax * 2.0f);
    Health = HealthMax;
  }
}
