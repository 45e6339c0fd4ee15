/*
 * Defines the third puzzle boss, hidden from the codex, with its own localized description,
 * location, name and speech. It uses a human priest portrait with spriteFlip set. HealthMax and
 * damage are fixed at 53 and 15, assigned after the base set-up so the level passed in does not
 * change them.
 */
using UnityEngine;

public class TikkiPuzzleBoss03 : EnemyBoss
{
    public TikkiPuzzleBoss03(int _level)
        : base(_level)
    {
        showCodex = false;
        description = textManager.GetText("EnemyBossDescription_TikkiPuzzle");
        location = textManager.GetText("EnemyBossLocation_TikkiPuzzle");
        name = textManager.GetText("EnemyBossName_TikkiPuzzle");
        speech = textManager.GetText("EnemyBossSpeech_TikkiPuzzle");

        string genderString = "Human";
        spriteName = "textures/Portraits/" + genderString + "/Priest";
        spriteNumber = 36867;

        spriteFlip = true;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 53;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 15;
    }
}
