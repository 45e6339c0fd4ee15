/*
 * Boss form of the animated armour. It shares the same sprite and magic damage, but has a fixed
 * ten DeathProtectionEffects, lowered damage, boss texts, and an AnimatedArmourHead as its drop.
 */
using UnityEngine;

public class AnimatedArmourBoss : EnemyBoss
{
    public AnimatedArmourBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_AnimatedArmour");
        location = textManager.GetText("EnemyBossLocation_AnimatedArmour");
        name = textManager.GetText("EnemyBossName_AnimatedArmour");
        speech = textManager.GetText("EnemyBossSpeech_AnimatedArmour");

        spriteNumber = 5120 + 7;

        dropItem = new AnimatedArmourHead();

        Effects.AddEffect(typeof(MagicDamageEffect));

        for (int i = 0; i < 10; i++)
        {
            effects.AddEffect(typeof(DeathProtectionEffect));
        }
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        // The scale truncates, so for example 10 damage becomes 7.
        Damage = (int)(Damage * 0.7f);
    }
}
