/// <summary>
/// Boss version of MeatMan with six times the base health, the same 65% damage, and a MeatManHead
/// as its drop.
/// </summary>
public class MeatManBoss : EnemyBoss
{
    public MeatManBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_MeatMan");
        location = textManager.GetText("EnemyBossLocation_MeatMan");
        name = textManager.GetText("EnemyBossName_MeatMan");
        speech = textManager.GetText("EnemyBossSpeech_MeatMan");
        spriteNumber = 5122;
        dropItem = new MeatManHead();
    }

    override protected void SetupLife()
    {
        base.SetupLife();
        // For example, a base maximum of 30 becomes 180, and Health starts full.
        HealthMax = (int)(HealthMax * 6f);
        Health = HealthMax;
    }

    override protected void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 0.65f);
    }
}
