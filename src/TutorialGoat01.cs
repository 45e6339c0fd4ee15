/*
 * Defines tutorial enemy variants. Each constructor sets a localized name, a sprite number and
 * sometimes an effect. Each override runs the base setup first and then replaces or scales the
 * result. Some set health or damage outright, which discards whatever the base computed for
 * _level. Others multiply the base figure and truncate it to int. Where health changes, the max is
 * written before current health, so the creature starts at full health.
 */
using UnityEngine;

public class TutorialGoat01 : EnemyBase
{
    public TutorialGoat01( int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Goat");
        spriteNumber = 5120;

        // The effect is added as a prepared instance built on this enemy's own effect collection,
        // rather than by type alone as the goblin and golem do.
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 25, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 100;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 15;
    }
}

public class TutorialGoat02 : EnemyBoss
{
    public TutorialGoat02(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyName_Goat");
        speech = textManager.GetText("EnemyBossSpeech_TutorialGoat");
        spriteNumber = 5120;
        dropItem = new GoatHead();
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 25, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The cast truncates: a base max of 37 gives 33.3, which is stored as 33, and Health is
        // then reset to that value.
        HealthMax = (int)(HealthMax * 0.9f);
        Health = HealthMax;
    }
}

public class TutorialGoatBoss : EnemyBoss
{
    public TutorialGoatBoss( int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_TutorialGoat");
        speech = textManager.GetText("EnemyBossSpeech_TutorialGoat");
        spriteNumber = 5120;
        dropItem = new GoatHead();
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Truncation applies here too, so a base max of 10 becomes 12.5 and is stored as 12.
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Damage gets the same 1.25 scaling, so a base of 7 gives 8.75, which is truncated to 8.
        Damage = (int)(Damage * 1.25f);
    }
}

public class TutorialGoblin01 : EnemyBase
{
    public TutorialGoblin01( int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Goblin");
        spriteNumber = 5123;

        effects.AddEffect(typeof(FirstStrikeEffect));
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        Damage = 2;
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        HealthMax = 10;
        Health = 10;
    }
}

public class TutorialGolem : EnemyBase
{
    public TutorialGolem( int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Golem");
        spriteNumber = 8192;

        Effects.AddEffect(typeof(ImmuneMagicEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Fixed values of 21 replace the base result through the lowercase members, not the
        // HealthMax and Health properties used elsewhere in this file.
        health = 21;
        healthMax = 21;
    }
}

public class TutorialGoo : EnemyBase
{
    public TutorialGoo(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_GooBlob");
        spriteNumber = 8193;

        Effects.AddEffect(typeof(ImmunePhysicalEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        healthMax = 4;
        health = 4;
    }
}

public class TutorialGooLiveFire : EnemyBase
{
    public TutorialGooLiveFire(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_GooBlob");
        spriteNumber = 8193;

        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 90, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Health is scaled by 0.6 with truncation, so a base max of 20 becomes 12, while damage
        // below is raised by 1.25.
        HealthMax = (int)(HealthMax * 0.6f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 1.25f);
    }
}
