/*
 * Defines a second puzzle boss hidden from the codex, with a hue-shifted sprite. Its HealthMax and
 * damage are both set to 30 after the base set-up, whatever level is passed in.
 */
using UnityEngine;

public class TikkiPuzzleBoss02 : EnemyBoss
{
    public TikkiPuzzleBoss02(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_GoldMonk");
        speech = textManager.GetText("EnemyBossSpeech_MeatMan");
        spriteNumber = 5122;
        hueShift = 0.5f;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 30;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 30;
    }
}
