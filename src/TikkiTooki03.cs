/*
 * Third stage: undead and bloodless, gives no experience, and has 50% more health than the base
 * computes. Its ReviveEffect holds a spawn event for TikkiTooki04.
 */
using UnityEngine;

public class TikkiTooki03 : EnemyBase
{
    public TikkiTooki03(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_TikkiTooki_Avatar");

        spriteNumber = 5121;
        
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, 
            new EnemySpawnEvent(typeof(TikkiTooki04), GameManager.player.Level, null, new GridPos(), null)));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Truncating cast: a base HealthMax of 41 gives 61.5, stored as 61.
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }
}
