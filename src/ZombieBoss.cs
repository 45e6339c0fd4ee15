/*
 * Zombie boss: sets its texts, sprite, undead and bloodless effects, and a ZombieHead drop, while
 * SetupLife quadruples the base max health and refills health to it.
 */
using UnityEngine;
public class ZombieBoss : EnemyBoss {

    public ZombieBoss(int _level) : base(_level) {

        description = textManager.GetText("EnemyBossDescription_Zombie");
        location = textManager.GetText("EnemyBossLocation_Zombie");
        name = textManager.GetText("EnemyBossName_Zombie");
        speech = textManager.GetText("EnemyBossSpeech_Zombie");
        spriteNumber = (int)SpriteSheets.EnemySheet1 + 1;
        dropItem = new ZombieHead();

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    protected override void SetupLife() {
        base.SetupLife();
        // Integer multiply with no truncation, so a base of 30 becomes 120.
        HealthMax = HealthMax * 4;
        Health = HealthMax;
    }

}
