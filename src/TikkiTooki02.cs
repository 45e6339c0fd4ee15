/*
 * Second stage: MagicRetaliationEffect and no experience. Its ReviveEffect holds a spawn event for
 * TikkiTooki03 at the player's level at construction time, not _level.
 */
using UnityEngine;

public class TikkiTooki02 : EnemyBase
{
    public TikkiTooki02(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_TikkiTooki_Avatar");

        spriteNumber = 8195;
        
        Effects.AddEffect(typeof(MagicRetaliationEffect));
        Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, 
            new EnemySpawnEvent(typeof(TikkiTooki03), GameManager.player.Level, null, new GridPos(), null)));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
