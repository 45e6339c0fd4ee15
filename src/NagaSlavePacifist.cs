/// <summary>
/// Pacifist enemy drawn flipped with the player's race sprite. Its pacifist effect holds a
/// FindNagaEvent2 tied to this enemy.
/// </summary>
public class NagaSlavePacifist : EnemyBase
{
  public NagaSlavePacifist(int _level) : base(_level)
  {
    name = textManager.GetText("EnemyName_NagaSlave");
    spriteNumber = GameManager.player.Race.SpriteNum;
    spriteFlip = true;

    Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindNagaEvent2(this)));
  }
}
