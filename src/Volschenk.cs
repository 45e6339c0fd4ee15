/// <summary>
/// An undead enemy with a localized name whose pacifist effect holds a BankSubDungeonEvent built
/// from this enemy.
/// </summary>
public class Volschenk : EnemyBase
{
    public Volschenk(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Volschenk");

        spriteNumber = 5126;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new BankSubDungeonEvent(this)));
        Effects.AddEffect(typeof(UndeadEffect));

    }
}
