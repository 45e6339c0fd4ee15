/// <summary>
/// Namtar boss with cowardly, magic retaliation, berserker at 0.5, undead and bloodless effects, no
/// drop, and doubled health max with health refilled. NamtarDungeonHandler records the level it
/// spawns on. Its death drops a NamtarBodyItem, lowers player stats and removes the player's
/// physical and magic resist effects.
/// </summary>
public class NamtarBoss4 : EnemyBoss
{
  public NamtarBoss4(int _level) : base(_level)
  {
    description = textManager.GetText("EnemyBossDescription_Namtar4");
    location = textManager.GetText("EnemyBossLocation_Namtar");
    codexName = textManager.GetText("EnemyBossName_NamtarBoss1_codex4");
    name = textManager.GetText("EnemyBossName_NamtarBoss1");
    speech = textManager.GetText("EnemyBossSpeech_NamtarBoss4");
    spriteNumber = 5100 + 26;
    hueShift = 0.5f;

    dropItem = null;

    Effects.AddEffect(typeof(CowardlyEffect));
    Effects.AddEffect(typeof(MagicRetaliationEffect));
    Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(this.Effects, 0.5f));
    Effects.AddEffect(typeof(UndeadEffect));
    Effects.AddEffect(typeof(BloodlessEffect));
  }

  protected override void SetupLife()
  {
    base.SetupLife();

    HealthMax = (int)(HealthMax * 2.0f);
    Health = HealthMax;
  }
}
