/*
 * Boss with CowardlyEffect whose maximum health is tripled after the base setup.
 */
using UnityEngine;

public class EasyTransmuterBoss : EnemyBoss
{
    public EasyTransmuterBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_BronzeTransmuter");
        location = textManager.GetText("EnemyBossLocation_BronzeTransmuter");
        name = textManager.GetText("EnemyBossName_TransmuterBoss1");
        speech = textManager.GetText("EnemyBossSpeech_TransmuterBoss1");
        spriteNumber = 8192;

        Effects.AddEffect(typeof(CowardlyEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // The cast truncates and Health is refilled to the new maximum: 40 becomes 120.
        HealthMax = (int)(HealthMax * 3.0f);
        Health = HealthMax;
    }
}
