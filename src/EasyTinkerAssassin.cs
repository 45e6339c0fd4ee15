/*
 * Enemy with poison and mana-burn strike effects whose base health and damage are each scaled to
 * 80 percent, truncated toward zero.
 */
using UnityEngine;

public class EasyTinkerAssassin : EnemyBase
{
    public EasyTinkerAssassin(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_EasyTinkerAssassin");
        spriteName = "textures/Portraits/Human/Assassin";
        spriteNumber = 36873;
        spriteFlip = true;

        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Health is refilled to the new maximum: 25 becomes 20.
        HealthMax = (int)(HealthMax * 0.8);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        Damage = (int)(Damage * 0.8);
    }
}
