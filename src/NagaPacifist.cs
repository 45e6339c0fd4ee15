/// <summary>
/// Enemy with a weakening strike and a pacifist effect that holds a FindNagaEvent3 tied to this
/// enemy.
/// </summary>
public class NagaPacifist : EnemyBase
{
  public NagaPacifist(int _level) : base(_level)
  {
    name = textManager.GetText("EnemyName_Naga");
    spriteNumber = 5100 + 33;

    Effects.AddEffect(typeof(WeakenStrikeEffect));
    Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindNagaEvent3(this)));
  }
}
