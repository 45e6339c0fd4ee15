//* Hit Ball manager controls when the Hit Ball sub dungeon is activated
public class HitballManager : EnemyBase
{
    public HitballManager(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_HitballManager");
        spriteNumber = 5134;

        // The pacifist effect holds a HitBallSubDungeonEvent aimed at this enemy.
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new HitBallSubDungeonEvent(this)));
    }
}
