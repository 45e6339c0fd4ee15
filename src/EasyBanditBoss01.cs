/*
 * Defines a bandit boss that drops a BanditHead, adds mana-burn and poison strike effects, and
 * deals 70 percent of the base damage.
 */
using UnityEngine;

public class EasyBanditBoss01 : EnemyBoss
{
    public EasyBanditBoss01(int _level) : base(_level)
    {
        description     = textManager.GetText("EnemyBossDescription_BronzeRogue01");
        location        = textManager.GetText("EnemyBossLocation_BronzeRogue01");
        name            = textManager.GetText("EnemyBossName_EasyBandit01");
        speech          = textManager.GetText("EnemyBossSpeech_EasyBandit01");
        spriteNumber    = 5134;
        dropItem        = new BanditHead();
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(PoisonStrikeEffect));
    }

    protected override void  SetupDamage()
    {
        base.SetupDamage();
        // The cast truncates toward zero: a base of 9 gives 6.3, stored as 6.
        Damage = (int)(Damage * 0.7);
    }

}
