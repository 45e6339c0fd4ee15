/*
 * Fourth stage: hue-shifted, with DeathProtectionEffect and no experience. Its ReviveEffect holds
 * a spawn event for TikkiTooki05 at the player's level.
 */
using UnityEngine;

public class TikkiTooki04 : EnemyBase
{
    public TikkiTooki04(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_TikkiTooki_Avatar");

        spriteNumber = 5124;
        hueShift = 0.34f;
        
        Effects.AddEffect(typeof(DeathProtectionEffect));
        Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, 
            new EnemySpawnEvent(typeof(TikkiTooki05), GameManager.player.Level, null, new GridPos(), null)));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
