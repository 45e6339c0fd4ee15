/*
 * Starter boss hidden from the codex, with sprite 5120 and a GoatHead drop; it gets a magic-resist
 * effect built with 50 and 75, double health and unchanged base damage.
 */
using UnityEngine;

public class StartBoss02 : EnemyBoss
{
    public StartBoss02(int _level) : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_StartBoss02");
        speech = textManager.GetText("EnemyBossSpeech_StartBoss02");
        spriteNumber = 5120;
        dropItem = new GoatHead();
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 75));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = HealthMax * 2;
        // Health is refilled to the doubled maximum.
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
    }
}
