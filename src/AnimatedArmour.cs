/*
 * Enemy with magic damage and one DeathProtectionEffect per level, trading health for extra
 * damage.
 */
using UnityEngine;

public class AnimatedArmour : EnemyBase
{
    public AnimatedArmour(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_AnimatedArmour");
        spriteNumber = 5120 + 7;

        Effects.AddEffect(typeof(MagicDamageEffect));

        // A level-3 armour gets three DeathProtectionEffects, and a level of 0 or below gets none.
        for (int i = 0; i < _level; i++)
        {
            effects.AddEffect(typeof(DeathProtectionEffect));
        }
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // The cast truncates, so 100 becomes 55, and Health is then reset to the reduced maximum.
        HealthMax = (int)(HealthMax * 0.55f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        // For example, 10 damage becomes 16.
        Damage = (int)(Damage * 1.6f);
    }
}
