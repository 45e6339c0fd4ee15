/*
 * Defines three boss variants that share one portrait sprite number, set showCodex to false and
 * start with hasSpoken set. Each one scales the life it gets from EnemyBoss upward. The second and
 * third also add flat damage, so strength rises from HitBaller1 to HitBaller3.
 */
using UnityEngine;

public class HitBaller1 : EnemyBoss
{
    public HitBaller1(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyName_Hitballer1");
        spriteNumber = 5134;
        hasSpoken = true;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Example: a base HealthMax of 50 becomes floor(60.0) = 60. Health is reset afterwards, so
        // the boss starts at full life.
        HealthMax = Mathf.FloorToInt(HealthMax * 1.2f);
        Health = HealthMax;
    }
}

public class HitBaller2 : EnemyBoss
{
    public HitBaller2(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyName_Hitballer2");
        spriteNumber = 5134;
        hasSpoken = true;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The multiply comes before the flat bonus, so a base of 50 gives floor(80) + 10 = 90.
        HealthMax = Mathf.FloorToInt(HealthMax * 1.6f);
        HealthMax += 10;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage += 2;
    }
}

public class HitBaller3 : EnemyBoss
{
    public HitBaller3(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyName_Hitballer3");
        spriteNumber = 5134;
        hasSpoken = true;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // A base of 50 gives 100 + 20 = 120.
        HealthMax = Mathf.FloorToInt(HealthMax * 2f);
        HealthMax += 20;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage += 4;
    }
}
