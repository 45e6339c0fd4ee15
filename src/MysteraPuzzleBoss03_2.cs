/// <summary>
/// Second enemy of the third puzzle: a plain EnemyBase rather than a boss, with a flipped Thief
/// portrait, first strike and 10 damage.
/// </summary>
public class MysteraPuzzleBoss03_2 : EnemyBase
{
    public MysteraPuzzleBoss03_2(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyBossName_MysteraPuzzle02");

        string race = "Human";
        spriteName = "textures/Portraits/" + race + "/Thief";
        spriteNumber = 4096 * 9 + 1;
        spriteFlip = true;

        Effects.AddEffect(typeof(FirstStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // A single hit point, set after base.SetupLife so the level cannot raise it.
        HealthMax = 1;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 10;
    }
}
