/*
 * Defines a puzzle boss hidden from the codex. Its HealthMax and damage are set to 11 and 20 after
 * the base set-up, replacing what the base computed for its level.
 */
using UnityEngine;

public class TikkiPuzzleBoss01 : EnemyBoss
{
    public TikkiPuzzleBoss01(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Goblin");
        speech = textManager.GetText("EnemyBossSpeech_Goblin");
        spriteNumber = 5123;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 11;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 20;
    }
}
