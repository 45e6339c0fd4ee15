/// <summary>
/// Boss enemy that takes a localized name and fixed sprite, then overrides base setup to start at
/// full health 10 with damage 9.
/// </summary>
public class Glenrick : EnemyBase
{
    public Glenrick(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyBossName_Glenrick");
        spriteNumber = 8203;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 10;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 9;
    }
}
