/*
 * First stage of a five-stage Tikki Tooki avatar chain. It strikes first and gives no experience.
 * Its ReviveEffect holds a spawn event for TikkiTooki02 at the player's level, read when this
 * enemy is constructed.
 */
using UnityEngine;

public class TikkiTooki01 : EnemyBase
{
    public TikkiTooki01(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_TikkiTooki_Avatar");

        spriteNumber = 5123;

        effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects,
            new EnemySpawnEvent(typeof(TikkiTooki02), GameManager.player.Level, null, new GridPos(), null)));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
