/*
 * Starter boss hidden from the codex, with localized name and speech, sprite 5120 and a GoatHead
 * drop; it has three times the base health and 80% of the base damage.
 */
using UnityEngine;

public class StartBoss01 : EnemyBoss
{
    public StartBoss01(int _level) : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_StartBoss01");
        speech = textManager.GetText("EnemyBossSpeech_StartBoss01");
        spriteNumber = 5120;
        dropItem = new GoatHead();
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = HealthMax * 3;
        // Health is reset to the raised maximum so the boss starts at full health.
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // The cast truncates: base damage 7 becomes 5.6 and then 5.
        Damage = (int)(Damage * 0.8f);
    }
}
