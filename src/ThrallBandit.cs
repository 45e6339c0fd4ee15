/*
 * Defines a level-scaled enemy with mana burn and poison strikes plus the undead and bloodless
 * effects.
 */
using UnityEngine;

public class ThrallBandit : EnemyBase
{
    public ThrallBandit(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Thrall");

        spriteNumber = 5134;
        hueShift = 0.75f;

        this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        this.Effects.AddEffect(typeof(PoisonStrikeEffect));
        this.Effects.AddEffect(typeof(UndeadEffect));
        this.Effects.AddEffect(typeof(BloodlessEffect));

    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The cast truncates: a base HealthMax of 25 gives 27.5, stored as 27; Health is then set
        // equal to HealthMax so the bandit starts at full health.
        HealthMax = (int)(HealthMax * 1.1f);
        Health = HealthMax;
    }
}
