/*
 * A berserker boss with a berserker effect at 0.5, a magic resist effect and a BanditHead drop.
 * Its maximum health is 25% above the base calculation.
 */
using UnityEngine;

public class BerserkerBoss : EnemyBoss
{
    public BerserkerBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_Berserker");
        location = textManager.GetText("EnemyBossLocation_Berserker");
        name = textManager.GetText("EnemyBossName_Berserker");
        speech = textManager.GetText("EnemyBossSpeech_Berserker");
        spriteNumber = 5134;
        dropItem = new BanditHead();
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The int cast truncates, so a base of 101 gives 126.25, which becomes 126. Health is then
        // reset to that full value.
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }
}
