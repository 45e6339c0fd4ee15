/// <summary>
/// Enemy with double the base health and 65% of the base damage.
/// </summary>
public class MeatMan : EnemyBase
{
    public MeatMan(int _level): base(_level)
    {
        name = textManager.GetText("EnemyName_MeatMan");
        spriteNumber = 5122;
    }

    override protected void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int) (HealthMax * 2f);
        // Health is reset to the new maximum.
        Health = HealthMax;
    }

    override protected void SetupDamage()
    {
        base.SetupDamage();
        // The cast truncates, so damage 10 becomes 6.
        Damage = (int)(Damage * 0.65f);
    }
}
