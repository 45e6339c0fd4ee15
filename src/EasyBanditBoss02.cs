/*
 * Defines the second bandit boss, matching the first in stats and effects but with its own text
 * keys: it drops a BanditHead, adds mana-burn and poison strike effects and keeps 70 percent of
 * the base damage.
 */
using UnityEngine;

public class EasyBanditBoss02 : EnemyBoss
{
    public EasyBanditBoss02(int _level) : base(_level)
    {
        description     = textManager.GetText("EnemyBossDescription_BronzeRogue02");
        location        = textManager.GetText("EnemyBossLocation_BronzeRogue02");
        name            = textManager.GetText("EnemyBossName_EasyBandit02");
        speech          = textManager.GetText("EnemyBossSpeech_EasyBandit02");
        spriteNumber    = 5134;
        dropItem        = new BanditHead();
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(PoisonStrikeEffect));
    }

    protected override void  SetupDamage()
    {
        base.SetupDamage();
        // Truncated by the cast: a base of 5 gives 3.5, stored as 3.
        Damage = (int)(Damage * 0.7);
    }
}
