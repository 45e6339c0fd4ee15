/// <summary>
/// Namtar boss with three DeathProtectionEffect instances, cowardly, magic damage, berserker at
/// 0.75, undead and bloodless effects, and no drop. Damage is halved with truncation, so 15 becomes
/// 7, and health max is scaled by 1.5 with health refilled. NamtarDungeonHandler records the level
/// it spawns on. Its death drops a NamtarBodyItem, lowers player stats, and queues ten corrosion
/// and ten weaken events on the player.
/// </summary>
public class NamtarBoss5 : EnemyBoss
{
  public NamtarBoss5(int _level) : base(_level)
  {
    description = textManager.GetText("EnemyBossDescription_Namtar5");
    location = textManager.GetText("EnemyBossLocation_Namtar");
    codexName = textManager.GetText("EnemyBossName_NamtarBoss1_codex5");
    name = textManager.GetText("EnemyBossName_NamtarBoss1");
    speech = textManager.GetText("EnemyBossSpeech_NamtarBoss5");
    spriteNumber = 5100 + 26;
    hueShift = 0.5f;

    dropItem = null;

    Effects.AddEffect(typeof(CowardlyEffect));
    effects.AddEffect(typeof(DeathProtectionEffect));
    effects.AddEffect(typeof(DeathProtectionEffect));
    effects.AddEffect(typeof(DeathProtectionEffect));
    Effects.AddEffect(typeof(MagicDamageEffect));
    Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(this.Effects, 0.75f));
    Effects.AddEffect(typeof(UndeadEffect));
    Effects.AddEffect(typeof(BloodlessEffect));
  }

  protected override void SetupDamage()
  {
    base.SetupDamage();

    Damage = (int)(Damage * 0.5);
  }

  protected override void SetupLife()
  {
    base.SetupLife();

    HealthMax = (int)(HealthMax * 1.5f);
    Health = HealthMax;
  }
}
