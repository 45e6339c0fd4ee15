/*
 * Serpent boss with the codex entry turned off. It drops a serpent head and has a poison strike
 * and fast regeneration.
 */
using UnityEngine;

public class EasySerpentBoss : EnemyBoss
{
    public EasySerpentBoss(int _level) : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyBossName_EasySerpent");
        speech = textManager.GetText("EnemyBossSpeech_EasySerpent");

        spriteNumber = 5125;
        dropItem = new SerpentHead();

        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(FastRegenEffect));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = HealthMax * 2;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Halves damage with truncation. For example, 9 * 0.5 = 4.5 gives 4.
        Damage = (int)(Damage * 0.5f);
    }
}
