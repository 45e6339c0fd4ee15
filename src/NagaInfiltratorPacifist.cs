/// <summary>
/// Enemy with a weakening strike and a pacifist effect that carries a NagaCitySpeakEvent built
/// around this enemy.
/// </summary>
public class NagaInfiltratorPacifist : EnemyBase
{
  public NagaInfiltratorPacifist(int _level) : base(_level)
  {
    name = textManager.GetText("EnemyName_NagaInfiltrator");
    spriteNumber = 5100 + 24;

    Effects.AddEffect(typeof(WeakenStrikeEffect));
    Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new NagaCitySpeakEvent(this)));
  }
}
