/// <summary>
/// Boss hidden from the codex, with no drop, a hue shift and five DeathProtectionEffect instances.
/// Its revive effect holds a CultBoss2 spawn event with a default GridPos and a null level, and it
/// also has a mana-burn strike. Health max is scaled by 2.25 and health is refilled to it, and
/// damage is cut to 0.75 with truncation, so 10 becomes 7.
/// </summary>
public class NagaPrinceBoss01 : EnemyBoss
{
  public NagaPrinceBoss01(int _level) : base(_level)
  {
    this.showCodex = false;
    name = textManager.GetText("EnemyBossName_NagaPrince01");
    speech = textManager.GetText("EnemyBossSpeech_NagaPrince01");
    spriteNumber = 5100 + 33;
    dropItem = null;

    hueShift = 0.875f;

    for (int i = 0; i < 5; ++i)
    {
      effects.AddEffect(typeof(DeathProtectionEffect));
    }

    Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, new EnemySpawnEvent(typeof(CultBoss2), 10, null, new GridPos(), null)));
    Effects.AddEffect(typeof(ManaBurnStrikeEffect));
  }

  protected override void SetupLife()
  {
    base.SetupLife();

    HealthMax = (int)(HealthMax * 2.25f);
    Health = HealthMax;
  }

  protected override void SetupDamage()
  {
    base.SetupDamage();

    Damage = (int)(Damage * 0.75f);
  }
}
