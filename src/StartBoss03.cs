/*
 * Starter boss hidden from the codex, with sprite 5120 and a GoatHead drop; it has one and a half
 * times the base health and three times the base damage.
 */
using UnityEngine;

public class StartBoss03 : EnemyBoss
{
    public StartBoss03(int _level) : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_StartBoss03");
        speech = textManager.GetText("EnemyBossSpeech_StartBoss03");
        spriteNumber = 5120;
        dropItem = new GoatHead();
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The cast truncates: base health 15 becomes 22.
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = Damage * 3;
    }
}
